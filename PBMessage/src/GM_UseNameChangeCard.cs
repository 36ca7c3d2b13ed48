/*
 * Sends one required string, newname, under field 1 as a protobuf-net message, encoded as
 * length-prefixed UTF-8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseNameChangeCard")]
	public class GM_UseNameChangeCard : global::ProtoBuf.IExtensible
	{
		public GM_UseNameChangeCard() {}
		
		/// <summary>
		/// Has no initializer, unlike the optional strings in other messages, so it is null until
		/// it is assigned or read from the wire.
		/// </summary>
		private string _newname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string newname
		{
			get { return _newname; }
			set { _newname = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
