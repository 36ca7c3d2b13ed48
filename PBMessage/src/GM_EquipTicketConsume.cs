/*
 * Serializes a pair of 32-bit integers, ticket and count, as a protobuf message, and
 * GM_EquipUpgradeReturn carries a list of these. Both are required, so each is written on every
 * serialization even when it is zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipTicketConsume")]
	public class GM_EquipTicketConsume : global::ProtoBuf.IExtensible
	{
		public GM_EquipTicketConsume() {}

		private int _ticket;
		/// <summary>
		/// Negative values are varint-encoded and take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ticket
		{
			get { return _ticket; }
			set { _ticket = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
