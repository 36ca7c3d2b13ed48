namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// Nothing else gives the number: blesstype, the type ShengHenShopWindow buys, is field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExchangeBless")]
	public class GM_ExchangeBless : global::ProtoBuf.IExtensible
	{
		public GM_ExchangeBless() {}

		private int _blesstype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"blesstype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blesstype
		{
			get { return _blesstype; }
			set { _blesstype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
