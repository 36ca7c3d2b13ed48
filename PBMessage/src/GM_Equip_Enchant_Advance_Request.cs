/*
 * Protobuf message holding a single required 64-bit equipgmid under tag 1, written even when it is
 * zero. Its layout matches the first field of GM_Equip_Enchant_Info, whose tag 1 is also a
 * required 64-bit equipgmid.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Equip_Enchant_Advance_Request")]
	public class GM_Equip_Enchant_Advance_Request : global::ProtoBuf.IExtensible
	{
		public GM_Equip_Enchant_Advance_Request() {}

		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
