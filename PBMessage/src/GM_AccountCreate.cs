/*
 * Carries an account name, a password string, a required nested GM_AccountLog and an optional
 * m_activatekey string in one protobuf-net contract. The three required members are written on
 * every send, while the key is left off when it is empty.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AccountCreate")]
	public class GM_AccountCreate : global::ProtoBuf.IExtensible
	{
		public GM_AccountCreate() {}

		private string _m_AccountName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_AccountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountName
		{
			get { return _m_AccountName; }
			set { _m_AccountName = value; }
		}
		private string _m_Password;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Password
		{
			get { return _m_Password; }
			set { _m_Password = value; }
		}
		private GM_AccountLog _accountLogInfo;
		/// <summary>
		/// Written as a length-prefixed GM_AccountLog under tag 3. The same type is also nested in
		/// GM_AccountRequest at tag 4. The field starts null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"accountLogInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_AccountLog accountLogInfo
		{
			get { return _accountLogInfo; }
			set { _accountLogInfo = value; }
		}
		private string _m_activatekey = "";
		/// <summary>
		/// Initialised to the empty string to match its DefaultValue, so an absent tag reads back
		/// as "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_activatekey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_activatekey
		{
			get { return _m_activatekey; }
			set { _m_activatekey = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
