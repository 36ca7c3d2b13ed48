/*
 * Holds a required int roleId and a repeated list of GM_Mail entries under tag 2. mails is created
 * with the object and has no setter, so callers add or clear entries in place, and deserialization
 * appends to whatever the list already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerMailPack")]
	public class GM_PlayerMailPack : global::ProtoBuf.IExtensible
	{
		public GM_PlayerMailPack() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_Mail> _mails = new global::System.Collections.Generic.List<GM_Mail>();
		/// <summary>
		/// Each mail is a separate length-prefixed sub-message, and list order is kept on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Mail> mails
		{
			get { return _mails; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
