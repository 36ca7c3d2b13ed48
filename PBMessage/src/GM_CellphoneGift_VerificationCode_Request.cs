namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CellphoneGift_VerificationCode_Request")]
	public class GM_CellphoneGift_VerificationCode_Request : global::ProtoBuf.IExtensible
	{
		public GM_CellphoneGift_VerificationCode_Request() {}

		private string _verifCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"verifCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string verifCode
		{
			get { return _verifCode; }
			set { _verifCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
