namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DesealEquip")]
	public class GM_DesealEquip : global::ProtoBuf.IExtensible
	{
		public GM_DesealEquip() {}

		private int _grid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grid
		{
			get { return _grid; }
			set { _grid = value; }
		}
		private int _packid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"packid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int packid
		{
			get { return _packid; }
			set { _packid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
