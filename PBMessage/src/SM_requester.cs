/*
 * Packs a request made of optional server and timing values, two required byte arrays and a
 * repeated list of GM_RoleInfoTran entries. The optional uint fields and serverName are skipped on
 * write when they equal their defaults, while targetinfo and logbase are required. Declaration
 * order and tag numbers differ: for example, serverName uses tag 7 and logbase uses tag 8.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_requester")]
	public class SM_requester : global::ProtoBuf.IExtensible
	{
		public SM_requester() {}
		
		private uint _serverID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"serverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint serverID
		{
			get { return _serverID; }
			set { _serverID = value; }
		}
		/// <summary>
		/// The initializer matches the DefaultValue, so a fresh instance and one read without tag 7
		/// hold the same value, and that value is never written.
		/// </summary>
		private string _serverName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		private uint _requesttime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requesttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint requesttime
		{
			get { return _requesttime; }
			set { _requesttime = value; }
		}
		private uint _searchTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"searchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint searchTime
		{
			get { return _searchTime; }
			set { _searchTime = value; }
		}
		private uint _delta;
		/// <summary>
		/// Like the other optional uint fields, delta reads back as 0 when its tag is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint delta
		{
			get { return _delta; }
			set { _delta = value; }
		}
		/// <summary>
		/// targetinfo and logbase have no initializer, so they start null. Their bytes go on the
		/// wire length-prefixed, and this class does not interpret them.
		/// </summary>
		private byte[] _targetinfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] targetinfo
		{
			get { return _targetinfo; }
			set { _targetinfo = value; }
		}
		/// <summary>
		/// Entries read from tag 4 are appended to this list, which exists from construction
		/// onward.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_RoleInfoTran> _roleInfoTran = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
		[global::ProtoBuf.ProtoMember(4, Name=@"roleInfoTran", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran
		{
			get { return _roleInfoTran; }
		}
		private byte[] _logbase;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"logbase", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] logbase
		{
			get { return _logbase; }
			set { _logbase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
