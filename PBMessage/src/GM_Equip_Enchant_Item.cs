/*
 * Protobuf message of two required ints, objectid and number, used as list elements by
 * GM_Equip_Enchant_Eat_Request and GM_Equip_Enchant_Switch_Request. Each element is written as its
 * own length-prefixed entry under the parent's tag 2, and both ints are always present, even at
 * zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Equip_Enchant_Item")]
	public class GM_Equip_Enchant_Item : global::ProtoBuf.IExtensible
	{
		public GM_Equip_Enchant_Item() {}

		private int _objectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _number;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
