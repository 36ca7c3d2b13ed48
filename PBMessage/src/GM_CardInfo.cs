namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CardInfo")]
	public class GM_CardInfo : global::ProtoBuf.IExtensible
	{
		public GM_CardInfo() {}

		private int _cardNumber;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cardNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cardNumber
		{
			get { return _cardNumber; }
			set { _cardNumber = value; }
		}
		private int _typeid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"typeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeid
		{
			get { return _typeid; }
			set { _typeid = value; }
		}
		private int _num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
