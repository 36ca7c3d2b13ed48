/*
 * Packs an account id, a role id, a string and a nested GMLogServerInfo message into one
 * protobuf-net contract. Every member is required, so all four are written on each send.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMRoleLogin")]
	public class GMRoleLogin : global::ProtoBuf.IExtensible
	{
		public GMRoleLogin() {}

		private int _m_AccountID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_AccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AccountID
		{
			get { return _m_AccountID; }
			set { _m_AccountID = value; }
		}
		private int _m_RoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleID
		{
			get { return _m_RoleID; }
			set { _m_RoleID = value; }
		}
		private string _m_randstr;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_randstr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_randstr
		{
			get { return _m_randstr; }
			set { _m_randstr = value; }
		}
		/// <summary>
		/// The nested message is written length-prefixed under tag 4. The field starts out null,
		/// because the constructor does not create one.
		/// </summary>
		private GMLogServerInfo _m_info;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GMLogServerInfo m_info
		{
			get { return _m_info; }
			set { _m_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Creates the store for undeclared tags only when it is asked with createIfMissing set to
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
