/*
 * Sends a required keypos on tag 1 and a required type on tag 2 as a protobuf-net message.
 * GM_SetConsumableHotkeyReturn repeats both fields behind a leading result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SetConsumableHotkey")]
	public class GM_SetConsumableHotkey : global::ProtoBuf.IExtensible
	{
		public GM_SetConsumableHotkey() {}
		
		private int _keypos;
		/// <summary>
		/// keypos is tag 1 here but tag 2 in the reply, so the two messages cannot be read as each
		/// other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"keypos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int keypos
		{
			get { return _keypos; }
			set { _keypos = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
