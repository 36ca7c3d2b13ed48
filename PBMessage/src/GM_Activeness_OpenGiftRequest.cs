/*
 * A single-field protobuf-net request carrying giftPos, a required int that is always written,
 * even when it is zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Activeness_OpenGiftRequest")]
	public class GM_Activeness_OpenGiftRequest : global::ProtoBuf.IExtensible
	{
		public GM_Activeness_OpenGiftRequest() {}

		private int _giftPos;
		/// <summary>
		/// With varint encoding, a position from 0 to 127 takes one byte after the tag, while any
		/// negative position grows to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"giftPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftPos
		{
			get { return _giftPos; }
			set { _giftPos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
