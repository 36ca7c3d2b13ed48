namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_OfflineMail")]
	public class DB_OfflineMail : global::ProtoBuf.IExtensible
	{
		public DB_OfflineMail() {}

		private int _m_roleid = default(int);
		/// <summary>
		/// This field is optional with a default of 0. A role id of 0 is not written, and a reader
		/// that finds no field 1 leaves the id at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		/// <summary>
		/// The name starts as an empty string rather than null. Under the same default rule, an
		/// empty name is skipped on write.
		/// </summary>
		private string _m_rolename = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_rolename
		{
			get { return _m_rolename; }
			set { _m_rolename = value; }
		}
		private readonly global::System.Collections.Generic.List<DB_MailData> _m_maildata = new global::System.Collections.Generic.List<DB_MailData>();
		[global::ProtoBuf.ProtoMember(3, Name=@"m_maildata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DB_MailData> m_maildata
		{
			get { return _m_maildata; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
