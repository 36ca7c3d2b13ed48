/*
 * Protobuf request with two required ints under tags 1 and 2 and an optional nested
 * GMLogServerInfo message under tag 3. The nested value has DefaultValue null, so it is written
 * only when set, as a length-prefixed sub-message, and reads back as null when absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleDelete_Request")]
	public class GM_RoleDelete_Request : global::ProtoBuf.IExtensible
	{
		public GM_RoleDelete_Request() {}
		
		private int _accountid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		private int _roleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		/// <summary>
		/// Null means the field is left out entirely; assign an instance to send it.
		/// </summary>
		private GMLogServerInfo _m_info;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GMLogServerInfo m_info
		{
			get { return _m_info; }
			set { _m_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
