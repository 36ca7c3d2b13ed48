/*
 * A single-field protobuf-net message carrying a required roleid int that is always written.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionExit")]
	public class GM_AuctionExit : global::ProtoBuf.IExtensible
	{
		public GM_AuctionExit() {}

		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		/// <summary>
		/// Fields with unknown tags are stored here rather than dropped, so they survive a read and
		/// write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
