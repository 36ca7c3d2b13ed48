namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetBossFightInfoRequest")]
	public class GM_GetBossFightInfoRequest : global::ProtoBuf.IExtensible
	{
		public GM_GetBossFightInfoRequest() {}

		private int _ranklevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ranklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		private int _rankliststart;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rankliststart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rankliststart
		{
			get { return _rankliststart; }
			set { _rankliststart = value; }
		}
		private int _ranklistcount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ranklistcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ranklistcount
		{
			get { return _ranklistcount; }
			set { _ranklistcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
