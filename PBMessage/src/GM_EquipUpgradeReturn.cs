/*
 * Protobuf message combining an int result, a 64-bit gmid, a repeated list of
 * GM_EquipTicketConsume entries, an optional grade and a required nested GM_EquipUpgradeItem.
 * Nested messages are written length-prefixed inside this one.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipUpgradeReturn")]
	public class GM_EquipUpgradeReturn : global::ProtoBuf.IExtensible
	{
		public GM_EquipUpgradeReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private long _gmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// The list is read-only. Deserialization appends each GM_EquipTicketConsume it meets, so a
		/// reused instance keeps its earlier entries unless they are cleared first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EquipTicketConsume> _tickets = new global::System.Collections.Generic.List<GM_EquipTicketConsume>();
		[global::ProtoBuf.ProtoMember(3, Name=@"tickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EquipTicketConsume> tickets
		{
			get { return _tickets; }
		}
		/// <summary>
		/// Optional with a default of 0. A grade of 0 is left out of the stream, and a reader that
		/// finds no tag 4 keeps 0, so 0 and absent cannot be told apart.
		/// </summary>
		private int _grade = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private GM_EquipUpgradeItem _iteminfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iteminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_EquipUpgradeItem iteminfo
		{
			get { return _iteminfo; }
			set { _iteminfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
