/*
 * Same shape as GM_ALL_Equip_Enchant, but its list holds GM_Forge_Equipment messages. The count
 * goes at tag 1 and the list elements at tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ALL_Forge")]
	public class GM_ALL_Forge : global::ProtoBuf.IExtensible
	{
		public GM_ALL_Forge() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// A getter-only list that deserialisation fills in place. An empty list writes no tag 2 at
		/// all and reads back empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Forge_Equipment> _equipments = new global::System.Collections.Generic.List<GM_Forge_Equipment>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equipments", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Forge_Equipment> equipments
		{
			get { return _equipments; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
