/*
 * Protobuf request carrying an account number and a role number as two ints; protobuf-net uses the
 * ProtoMember tags to encode both, and the extension object keeps any incoming fields this class
 * does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Recover_DeleteRole_Request")]
	public class GM_Recover_DeleteRole_Request : global::ProtoBuf.IExtensible
	{
		public GM_Recover_DeleteRole_Request() {}
		
		private int _accountid;
		/// <summary>
		/// Required, so the value is written even when it is zero; tag 1 must match the peer's
		/// definition of this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		private int _roleid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
