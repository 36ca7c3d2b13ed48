namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CellphoneGift_GetCode_Request")]
	public class GM_CellphoneGift_GetCode_Request : global::ProtoBuf.IExtensible
	{
		public GM_CellphoneGift_GetCode_Request() {}

		private string _phoneNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"phoneNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string phoneNum
		{
			get { return _phoneNum; }
			set { _phoneNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
