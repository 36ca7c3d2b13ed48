/*
 * Bundles platform id, ditchID, version, account id, macAddress, deviceUUID and three optional
 * strings into a message nested by GM_AccountCreate and GM_AccountRequest. The six required
 * members are always written. idfa, deviceType and networkType are sent only when they are
 * non-empty.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AccountLog")]
	public class GM_AccountLog : global::ProtoBuf.IExtensible
	{
		public GM_AccountLog() {}

		private int _platformID;
		/// <summary>
		/// Only tags 1 and 4 are signed integer varints; the other required members are strings
		/// written length-prefixed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platformID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int platformID
		{
			get { return _platformID; }
			set { _platformID = value; }
		}
		private string _ditchID;
		/// <summary>
		/// A string, unlike the int platformID and accountID, so a value such as "007" keeps its
		/// leading zeros.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ditchID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ditchID
		{
			get { return _ditchID; }
			set { _ditchID = value; }
		}
		private string _version;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private int _accountID;
		/// <summary>
		/// Nothing here ties this value to the account id carried by any other message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int accountID
		{
			get { return _accountID; }
			set { _accountID = value; }
		}
		private string _macAddress;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"macAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string macAddress
		{
			get { return _macAddress; }
			set { _macAddress = value; }
		}
		private string _deviceUUID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"deviceUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deviceUUID
		{
			get { return _deviceUUID; }
			set { _deviceUUID = value; }
		}
		private string _idfa = "";
		/// <summary>
		/// The three optional strings start as empty to match their DefaultValue. An empty one is
		/// left off the wire, and an absent tag reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		private string _deviceType = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceType
		{
			get { return _deviceType; }
			set { _deviceType = value; }
		}
		private string _networkType = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"networkType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string networkType
		{
			get { return _networkType; }
			set { _networkType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
