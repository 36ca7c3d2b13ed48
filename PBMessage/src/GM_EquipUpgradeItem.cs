/*
 * Protobuf message of four required values under tags 1 to 4: a 64-bit gmid and three ints named
 * type, level and curexp. GM_EquipUpgradeReturn.iteminfo and GM_ExDressableData.upgrade both embed
 * it, and each field is written on every serialization, including zeros.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipUpgradeItem")]
	public class GM_EquipUpgradeItem : global::ProtoBuf.IExtensible
	{
		public GM_EquipUpgradeItem() {}

		/// <summary>
		/// The tag number, not the property name, identifies this value on the wire, so renumbering
		/// it breaks compatibility with existing peers.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _curexp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"curexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curexp
		{
			get { return _curexp; }
			set { _curexp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
