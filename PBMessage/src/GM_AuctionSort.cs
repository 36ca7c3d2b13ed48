/*
 * Holds one required int, sort, at tag 1 of a protobuf-net message; it is always written, so a
 * sort of 0 still takes two bytes on the wire.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionSort")]
	public class GM_AuctionSort : global::ProtoBuf.IExtensible
	{
		public GM_AuctionSort() {}

		private int _sort;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sort
		{
			get { return _sort; }
			set { _sort = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
