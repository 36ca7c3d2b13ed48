/*
 * Reply holding a required result code and three optional values, objid, keytype and cdkey,
 * serialized by protobuf-net. An optional member equal to its DefaultValue is left off the wire,
 * so a receiver cannot tell a sent 0 or "" from a value that was never set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseCDkeyReturn")]
	public class GM_UseCDkeyReturn : global::ProtoBuf.IExtensible
	{
		public GM_UseCDkeyReturn() {}
		
		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private int _objid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int objid
		{
			get { return _objid; }
			set { _objid = value; }
		}
		private int _keytype;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"keytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int keytype
		{
			get { return _keytype; }
			set { _keytype = value; }
		}
		/// <summary>
		/// Starts as the empty string, which matches the DefaultValue below, so an untouched
		/// instance writes no field 4. Once set, the text travels as length-prefixed UTF-8.
		/// </summary>
		private string _cdkey = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cdkey
		{
			get { return _cdkey; }
			set { _cdkey = value; }
		}
		/// <summary>
		/// Holds wire fields that this class has no member for, so they survive a read followed by
		/// a rewrite. It is created only when GetExtensionObject is called with createIfMissing
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
