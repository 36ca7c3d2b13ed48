/*
 * Protobuf message with a required 64-bit equipgmid and a repeated list of GM_Equip_Enchant_Item
 * entries. Its layout is exactly that of GM_Equip_Enchant_Eat_Request, so the two differ only by
 * message type.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Equip_Enchant_Switch_Request")]
	public class GM_Equip_Enchant_Switch_Request : global::ProtoBuf.IExtensible
	{
		public GM_Equip_Enchant_Switch_Request() {}

		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		/// <summary>
		/// Deserializing appends to this list. Each element is written as a separate tag 2 entry,
		/// so an empty list produces no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Equip_Enchant_Item> _items = new global::System.Collections.Generic.List<GM_Equip_Enchant_Item>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Equip_Enchant_Item> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
