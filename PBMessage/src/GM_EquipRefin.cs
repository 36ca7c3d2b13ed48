/*
 * Holds one entry of protobuf message GM_EquipRefin: a long m_Gmid and three required ints,
 * m_RefinLevel, m_RefinCount and m_GoldCount. GM_EquipRefinReturn sends a list of these.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipRefin")]
	public class GM_EquipRefin : global::ProtoBuf.IExtensible
	{
		public GM_EquipRefin() {}

		/// <summary>
		/// m_Gmid is a 64-bit id, and the setter stores any value without a range or uniqueness
		/// check.
		/// </summary>
		private long _m_Gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_Gmid
		{
			get { return _m_Gmid; }
			set { _m_Gmid = value; }
		}
		private int _m_RefinLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RefinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RefinLevel
		{
			get { return _m_RefinLevel; }
			set { _m_RefinLevel = value; }
		}
		/// <summary>
		/// The same-named fields in GM_DiscompndReturnk are optional, but here m_RefinCount and
		/// m_GoldCount are required, so they are written even when 0.
		/// </summary>
		private int _m_RefinCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RefinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RefinCount
		{
			get { return _m_RefinCount; }
			set { _m_RefinCount = value; }
		}
		private int _m_GoldCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GoldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GoldCount
		{
			get { return _m_GoldCount; }
			set { _m_GoldCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
