/*
 * A protobuf-net reply carrying gmid, count and result as required fields, plus an optional
 * inpackage flag.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionBuyResult")]
	public class GM_AuctionBuyResult : global::ProtoBuf.IExtensible
	{
		public GM_AuctionBuyResult() {}

		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// Unlike in GM_AuctionBuy, count here is required, so it is written even when it is zero.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// inpackage defaults to false and is written only when true. A reader that gets no tag 4
		/// keeps false, so absent means false.
		/// </summary>
		private bool _inpackage = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inpackage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool inpackage
		{
			get { return _inpackage; }
			set { _inpackage = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
