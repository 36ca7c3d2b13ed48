namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Devil")]
	public class GM_Devil : global::ProtoBuf.IExtensible
	{
		public GM_Devil() {}

		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private int _residuetimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"residuetimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int residuetimes
		{
			get { return _residuetimes; }
			set { _residuetimes = value; }
		}
		private int _unlockstate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"unlockstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int unlockstate
		{
			get { return _unlockstate; }
			set { _unlockstate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
