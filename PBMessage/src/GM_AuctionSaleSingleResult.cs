/*
 * Replies with packid, grid and a result code as three required ints at tags 1 to 3 of a
 * protobuf-net message.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionSaleSingleResult")]
	public class GM_AuctionSaleSingleResult : global::ProtoBuf.IExtensible
	{
		public GM_AuctionSaleSingleResult() {}

		/// <summary>
		/// packid and grid sit at tags 1 and 2 as in GM_AuctionSaleSingle. gmid, cost and duration
		/// are absent here, so result takes tag 3, which is gmid's tag in that class.
		/// </summary>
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
		private int _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
