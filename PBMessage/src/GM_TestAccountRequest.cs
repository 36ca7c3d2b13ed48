/*
 * A one-field protobuf-net message carrying a required string, idfa, as field 1. The value is
 * written as length-prefixed UTF-8 under key 0x0A.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TestAccountRequest")]
	public class GM_TestAccountRequest : global::ProtoBuf.IExtensible
	{
		public GM_TestAccountRequest() {}
		
		private string _idfa;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
