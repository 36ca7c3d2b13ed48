/*
 * Sends a roleID and an FBID as two required unsigned fields in a protobuf-net message; roleID 1
 * with FBID 2 encodes as 08 01 10 02.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoginFBServer")]
	public class GM_LoginFBServer : global::ProtoBuf.IExtensible
	{
		public GM_LoginFBServer() {}
		
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		/// <summary>
		/// FBID is field 2 with key 0x10, written even when zero.
		/// </summary>
		private uint _FBID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FBID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint FBID
		{
			get { return _FBID; }
			set { _FBID = value; }
		}
		/// <summary>
		/// Unknown fields are held here for re-encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
