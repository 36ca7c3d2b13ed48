/*
 * Notification carrying one required int roleid under tag 1, always written even when zero, so the
 * encoded message is at least two bytes. A negative roleid takes eleven bytes in total, because
 * the varint is sign-extended to 64 bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Recover_DeleteRole_Notify")]
	public class GM_Recover_DeleteRole_Notify : global::ProtoBuf.IExtensible
	{
		public GM_Recover_DeleteRole_Notify() {}
		
		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
