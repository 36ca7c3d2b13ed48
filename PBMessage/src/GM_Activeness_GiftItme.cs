/*
 * A protobuf-net message holding one objectID and objectNum pair. It is the element type of the
 * item list in GM_Activeness_OpenGiftResult.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Activeness_GiftItme")]
	public class GM_Activeness_GiftItme : global::ProtoBuf.IExtensible
	{
		public GM_Activeness_GiftItme() {}

		private int _objectID;
		/// <summary>
		/// Both tags are required, so an objectID or objectNum of zero is still written out rather
		/// than dropped from the message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectID
		{
			get { return _objectID; }
			set { _objectID = value; }
		}
		private int _objectNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objectNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectNum
		{
			get { return _objectNum; }
			set { _objectNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
