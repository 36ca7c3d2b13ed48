namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FlashSaleObject")]
	public class GM_FlashSaleObject : global::ProtoBuf.IExtensible
	{
		public GM_FlashSaleObject() {}

		private int _objectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private int _prisebefore;
		/// <summary>
		/// TwosComplement writes the value as a plain varint, so a negative value costs ten bytes
		/// on the wire; the wire identifies the field by tag 3, not by its name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"prisebefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int prisebefore
		{
			get { return _prisebefore; }
			set { _prisebefore = value; }
		}
		private int _prisenow;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prisenow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int prisenow
		{
			get { return _prisenow; }
			set { _prisenow = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
