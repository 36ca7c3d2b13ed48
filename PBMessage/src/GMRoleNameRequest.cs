/*
 * Carries a single required profession integer under tag 1, which is written even when it is zero.
 * Undeclared tags are kept in the extension object.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMRoleNameRequest")]
	public class GMRoleNameRequest : global::ProtoBuf.IExtensible
	{
		public GMRoleNameRequest() {}

		private int _m_RoleProfession;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleProfession
		{
			get { return _m_RoleProfession; }
			set { _m_RoleProfession = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns null when no unknown fields were read and createIfMissing is false.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
