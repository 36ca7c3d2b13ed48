namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMLogServerInfo")]
	public class GMLogServerInfo : global::ProtoBuf.IExtensible
	{
		public GMLogServerInfo() {}

		private int _platformid;
		/// <summary>
		/// Because platformid is required, a value of 0 is still written. A value of 1 encodes as
		/// the key 0x08 followed by 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int platformid
		{
			get { return _platformid; }
			set { _platformid = value; }
		}
		/// <summary>
		/// ditchid and version have no initializer, so they start as null, unlike the optional
		/// strings below, which start as empty strings.
		/// </summary>
		private string _ditchid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ditchid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ditchid
		{
			get { return _ditchid; }
			set { _ditchid = value; }
		}
		private string _version;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private int _serverid = default(int);
		/// <summary>
		/// This field is optional with a default of 0. A serverid of 0 is left out on write, and a
		/// reader that finds no field 4 keeps 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverid
		{
			get { return _serverid; }
			set { _serverid = value; }
		}
		private string _ipaddress = "";
		/// <summary>
		/// Each optional string starts empty and has an empty DefaultValue, so an empty string is
		/// not written. A reader cannot tell an empty value from one that was never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ipaddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ipaddress
		{
			get { return _ipaddress; }
			set { _ipaddress = value; }
		}
		private string _macAddress = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"macAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string macAddress
		{
			get { return _macAddress; }
			set { _macAddress = value; }
		}
		private string _deviceUUID = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deviceUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceUUID
		{
			get { return _deviceUUID; }
			set { _deviceUUID = value; }
		}
		private string _token = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		private string _idfa = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		private string _devicetype = "";
		/// <summary>
		/// Field 10 is the highest number here. Its key still fits in one byte, because the keys of
		/// field numbers up to 15 do.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"devicetype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string devicetype
		{
			get { return _devicetype; }
			set { _devicetype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
