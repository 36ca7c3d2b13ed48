/*
 * A protobuf-net message with a required int count and a repeated list of GM_EquipUpgradeItem
 * entries under tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllEquipUpgrade")]
	public class GM_AllEquipUpgrade : global::ProtoBuf.IExtensible
	{
		public GM_AllEquipUpgrade() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Each element is written as a separate length-prefixed tag 2 record. Only a getter
		/// exists, so callers add to the list rather than replace it, and count is not tied to the
		/// list size here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EquipUpgradeItem> _item = new global::System.Collections.Generic.List<GM_EquipUpgradeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EquipUpgradeItem> item
		{
			get { return _item; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
