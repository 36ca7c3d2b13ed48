namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExAppendAttrItem")]
	public class GM_ExAppendAttrItem : global::ProtoBuf.IExtensible
	{
		public GM_ExAppendAttrItem() {}

		private int _appendtype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appendtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int appendtype
		{
			get { return _appendtype; }
			set { _appendtype = value; }
		}
		private int _valuetype;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"valuetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int valuetype
		{
			get { return _valuetype; }
			set { _valuetype = value; }
		}
		private int _value;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
