/*
 * Carries a required type and a required userData string, an optional embedded GM_Mail, and a
 * repeated list of rolenames strings. The required members are always written. data is written
 * only when it is not null, and rolenames only when the list has entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SystemMail")]
	public class GM_SystemMail : global::ProtoBuf.IExtensible
	{
		public GM_SystemMail() {}
		
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _userData;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userData
		{
			get { return _userData; }
			set { _userData = value; }
		}
		private GM_Mail _data;
		/// <summary>
		/// When data is not null, it is written length-delimited under key 0x1A. If field 3 is
		/// absent from the input, data stays null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_Mail data
		{
			get { return _data; }
			set { _data = value; }
		}
		/// <summary>
		/// Each name is written as its own length-delimited entry under key 0x22, in list order. A
		/// list of two names produces two separate 0x22 entries. Decoding adds names to this
		/// existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _rolenames = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(4, Name=@"rolenames", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> rolenames
		{
			get { return _rolenames; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
