/*
 * Returns the sort value at tag 1, the same tag as in GM_AuctionSort, plus an int result at tag 2;
 * both are required and always written by protobuf-net.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionSortResult")]
	public class GM_AuctionSortResult : global::ProtoBuf.IExtensible
	{
		public GM_AuctionSortResult() {}

		private int _sort;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sort
		{
			get { return _sort; }
			set { _sort = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Keeps any unknown tags read from the wire, so serializing the object again writes them
		/// back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
