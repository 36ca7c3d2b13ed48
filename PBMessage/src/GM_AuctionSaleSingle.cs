/*
 * Sends five required values, packid, grid, gmid, cost and duration, as tags 1 to 5 of a
 * protobuf-net message. None is optional, so every field is written even at 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionSaleSingle")]
	public class GM_AuctionSaleSingle : global::ProtoBuf.IExtensible
	{
		public GM_AuctionSaleSingle() {}

		private int _packid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int packid
		{
			get { return _packid; }
			set { _packid = value; }
		}
		private int _grid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grid
		{
			get { return _grid; }
			set { _grid = value; }
		}
		/// <summary>
		/// The only long in the message, still encoded as a plain varint. Values up to 127 take one
		/// byte, the largest positive values take nine, and a negative gmid always takes ten.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _cost;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private int _duration;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int duration
		{
			get { return _duration; }
			set { _duration = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
