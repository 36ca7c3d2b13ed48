/*
 * A protobuf-net message with a required 64-bit gmid and a repeated list of GM_GangBadge entries
 * under tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllGangBadge")]
	public class GM_AllGangBadge : global::ProtoBuf.IExtensible
	{
		public GM_AllGangBadge() {}

		/// <summary>
		/// gmid is a long, so it keeps the full 64-bit range. Varint encoding spends up to ten
		/// bytes on large or negative values.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// The list is filled in place on read and is never null; an empty list is simply not
		/// written.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GangBadge> _badges = new global::System.Collections.Generic.List<GM_GangBadge>();
		[global::ProtoBuf.ProtoMember(2, Name=@"badges", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GangBadge> badges
		{
			get { return _badges; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
