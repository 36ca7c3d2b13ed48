/*
 * A protobuf-net request with a required saler int, a required 64-bit gmid and an optional count.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionBuy")]
	public class GM_AuctionBuy : global::ProtoBuf.IExtensible
	{
		public GM_AuctionBuy() {}

		private int _saler;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"saler", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int saler
		{
			get { return _saler; }
			set { _saler = value; }
		}
		/// <summary>
		/// gmid is a long and varint-encoded, so values beyond the int range are kept. Large or
		/// negative values spend up to ten bytes.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// count is omitted while zero, and a reader that finds no tag 3 keeps zero, so the
		/// receiver cannot tell a zero count from an absent one.
		/// </summary>
		private int _count = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
