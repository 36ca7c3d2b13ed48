/*
 * Carries the result of a role creation as a protobuf-net contract. The two required integers are
 * always written, while the optional account id, role name and profession are left off the wire
 * when they equal their defaults. Tags that this class does not declare are kept in the extension
 * object, so they survive a read followed by a rewrite.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMRoleCreateReturn")]
	public class GMRoleCreateReturn : global::ProtoBuf.IExtensible
	{
		public GMRoleCreateReturn() {}

		private int _m_Result;
		/// <summary>
		/// Required, so the value is written even when it is zero. It is encoded as a plain varint,
		/// so a negative result such as -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private int _m_RoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleID
		{
			get { return _m_RoleID; }
			set { _m_RoleID = value; }
		}
		private int _m_accountid = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_accountid
		{
			get { return _m_accountid; }
			set { _m_accountid = value; }
		}
		/// <summary>
		/// Starts as the empty string to match the DefaultValue below. An empty name is therefore
		/// not sent, and an absent tag reads back as "".
		/// </summary>
		private string _m_rolename = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_rolename
		{
			get { return _m_rolename; }
			set { _m_rolename = value; }
		}
		private int _m_profession = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_profession
		{
			get { return _m_profession; }
			set { _m_profession = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
