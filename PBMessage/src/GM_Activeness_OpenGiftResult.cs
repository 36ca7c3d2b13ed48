/*
 * A protobuf-net reply with a result code, a repeated list of GM_Activeness_GiftItme entries,
 * restValue and maxPos. The list is written as repeated tag 2, between the required tags 1, 3 and
 * 4.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Activeness_OpenGiftResult")]
	public class GM_Activeness_OpenGiftResult : global::ProtoBuf.IExtensible
	{
		public GM_Activeness_OpenGiftResult() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The list is readonly and created here, so protobuf-net fills it in place on read instead
		/// of assigning a new one. Merging a second message into the same object appends its items
		/// after the first. An empty list writes nothing for tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Activeness_GiftItme> _item = new global::System.Collections.Generic.List<GM_Activeness_GiftItme>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Activeness_GiftItme> item
		{
			get { return _item; }
		}
		private int _restValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"restValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int restValue
		{
			get { return _restValue; }
			set { _restValue = value; }
		}
		private int _maxPos;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"maxPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxPos
		{
			get { return _maxPos; }
			set { _maxPos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
