/*
 * A one-field protobuf-net message holding a required unsigned sec value as field 1. A sec of 0 is
 * still written, and values up to 127 need one byte after the key 0x08.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_StartCount")]
	public class GM_StartCount : global::ProtoBuf.IExtensible
	{
		public GM_StartCount() {}
		
		private uint _sec;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sec
		{
			get { return _sec; }
			set { _sec = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
