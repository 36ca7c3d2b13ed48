/*
 * Protobuf-net message with a required int result, two required strings and a repeated list of
 * GM_CellphoneGift_GiftItem entries.
 */
namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CellphoneGift_Open_Resopnse")]
	public class GM_CellphoneGift_Open_Resopnse : global::ProtoBuf.IExtensible
	{
		public GM_CellphoneGift_Open_Resopnse() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Strings use DataFormat.Default, which protobuf-net writes as a length-prefixed UTF-8
		/// field; strTips1 at field 2 has key byte 0x12.
		/// </summary>
		private string _strTips1;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strTips1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTips1
		{
			get { return _strTips1; }
			set { _strTips1 = value; }
		}
		/// <summary>
		/// strTips2 follows as field 3 with key byte 0x1A, in the same length-prefixed form.
		/// </summary>
		private string _strTips2;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strTips2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTips2
		{
			get { return _strTips2; }
			set { _strTips2 = value; }
		}
		/// <summary>
		/// The list is created up front and exposed only through a getter, so items is never null.
		/// Each gift item is its own length-prefixed field-4 entry, read back in wire order by
		/// appending.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_CellphoneGift_GiftItem> _items = new global::System.Collections.Generic.List<GM_CellphoneGift_GiftItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_CellphoneGift_GiftItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
