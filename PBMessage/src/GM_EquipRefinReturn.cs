/*
 * Sends m_RoleId with a list of GM_EquipRefin entries as protobuf message GM_EquipRefinReturn.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipRefinReturn")]
	public class GM_EquipRefinReturn : global::ProtoBuf.IExtensible
	{
		public GM_EquipRefinReturn() {}

		private int _m_RoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleId
		{
			get { return _m_RoleId; }
			set { _m_RoleId = value; }
		}
		/// <summary>
		/// The list is read-only and never null, and protobuf-net fills it one nested message at a
		/// time. Nothing here rejects two entries with the same m_Gmid, so duplicates are kept as
		/// sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EquipRefin> _m_Data = new global::System.Collections.Generic.List<GM_EquipRefin>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EquipRefin> m_Data
		{
			get { return _m_Data; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
