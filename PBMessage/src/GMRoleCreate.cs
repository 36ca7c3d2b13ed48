namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMRoleCreate")]
	public class GMRoleCreate : global::ProtoBuf.IExtensible
	{
		public GMRoleCreate() {}

		private int _m_AccountID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_AccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AccountID
		{
			get { return _m_AccountID; }
			set { _m_AccountID = value; }
		}
		/// <summary>
		/// The role name has no initializer, so it starts as null, unlike the optional strings in
		/// GMLogServerInfo, which start empty.
		/// </summary>
		private string _m_RoleName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_RoleName
		{
			get { return _m_RoleName; }
			set { _m_RoleName = value; }
		}
		private int _m_RoleProfession;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RoleProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleProfession
		{
			get { return _m_RoleProfession; }
			set { _m_RoleProfession = value; }
		}
		private GMLogServerInfo _m_info;
		/// <summary>
		/// The nested GMLogServerInfo is written as a length-delimited record under field 4 and
		/// carries its own required and optional fields inside. It also starts as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GMLogServerInfo m_info
		{
			get { return _m_info; }
			set { _m_info = value; }
		}
		private int _m_area;
		/// <summary>
		/// m_area is field 5 although m_info sits between it and the other ints. The field numbers,
		/// not the types, fix the wire order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_area", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_area
		{
			get { return _m_area; }
			set { _m_area = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
