/*
 * Protobuf request with one required string and two optional ints. The string is written as
 * length-prefixed UTF-8 under tag 1. The ints under tags 2 and 3 carry DefaultValue 0, so
 * protobuf-net leaves them off the wire when they are 0, and a reader that finds them absent keeps
 * 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestUseCDKey")]
	public class GM_RequestUseCDKey : global::ProtoBuf.IExtensible
	{
		public GM_RequestUseCDKey() {}
		
		private string _cdkey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cdkey
		{
			get { return _cdkey; }
			set { _cdkey = value; }
		}
		/// <summary>
		/// Sending 0 and not sending this field look the same to the reader; the same holds for
		/// roleid.
		/// </summary>
		private int _areaid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaid
		{
			get { return _areaid; }
			set { _areaid = value; }
		}
		private int _roleid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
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
