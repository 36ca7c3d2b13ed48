/*
 * A protobuf-net reply carrying page and result as required ints, plus a repeated list of
 * GM_AuctionItem entries under tag 3.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AcutionQueryPageResult")]
	public class GM_AcutionQueryPageResult : global::ProtoBuf.IExtensible
	{
		public GM_AcutionQueryPageResult() {}

		private int _page;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int page
		{
			get { return _page; }
			set { _page = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The list starts empty and is filled in place while reading. A reply with no items
		/// serializes with no tag 3 at all, so readers see an empty list and never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_AuctionItem> _items = new global::System.Collections.Generic.List<GM_AuctionItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_AuctionItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
