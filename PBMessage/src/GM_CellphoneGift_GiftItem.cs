namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CellphoneGift_GiftItem")]
	public class GM_CellphoneGift_GiftItem : global::ProtoBuf.IExtensible
	{
		public GM_CellphoneGift_GiftItem() {}

		private int _objID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objID
		{
			get { return _objID; }
			set { _objID = value; }
		}
		private int _objNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objNum
		{
			get { return _objNum; }
			set { _objNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
