/*
 * Protobuf message pairing a required int result with a required nested GM_Equip_Enchant_Info
 * under tag 2. The Eat and Switch return messages use the same two-field layout.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Equip_Enchant_Advance_Return")]
	public class GM_Equip_Enchant_Advance_Return : global::ProtoBuf.IExtensible
	{
		public GM_Equip_Enchant_Advance_Return() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Starts null, because the constructor does not create a GM_Equip_Enchant_Info, so it must
		/// be assigned before its fields are used.
		/// </summary>
		private GM_Equip_Enchant_Info _equipment;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_Equip_Enchant_Info equipment
		{
			get { return _equipment; }
			set { _equipment = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
