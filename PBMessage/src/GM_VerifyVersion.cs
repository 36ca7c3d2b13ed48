/*
 * Sends a single required version string under field 1 as a protobuf-net message, encoded as
 * length-prefixed UTF-8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_VerifyVersion")]
	public class GM_VerifyVersion : global::ProtoBuf.IExtensible
	{
		public GM_VerifyVersion() {}
		
		/// <summary>
		/// Has no initializer, so it stays null until it is assigned or read.
		/// </summary>
		private string _version;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
