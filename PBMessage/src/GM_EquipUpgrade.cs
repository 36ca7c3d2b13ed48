/*
 * Protobuf message pairing one 64-bit gmid with two repeated lists: equip holds longs and ticket
 * holds ints. Only gmid is required, and either list may be empty; an empty list writes nothing to
 * the stream.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipUpgrade")]
	public class GM_EquipUpgrade : global::ProtoBuf.IExtensible
	{
		public GM_EquipUpgrade() {}

		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so callers fill it with Add. Deserialization
		/// appends to it, so reading into a reused instance adds to the entries already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _equip = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> equip
		{
			get { return _equip; }
		}
		private readonly global::System.Collections.Generic.List<int> _ticket = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ticket
		{
			get { return _ticket; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
