/*
 * Reply carrying a required integer result, a required serverversion string and an optional
 * serverFlag, all serialized by protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_VerifyVersionReturn")]
	public class GM_VerifyVersionReturn : global::ProtoBuf.IExtensible
	{
		public GM_VerifyVersionReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until set or read, unlike strings that start as "".
		/// </summary>
		private string _serverversion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serverversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string serverversion
		{
			get { return _serverversion; }
			set { _serverversion = value; }
		}
		/// <summary>
		/// A serverFlag of 0 is not written, and when field 3 is absent it reads back as 0.
		/// </summary>
		private int _serverFlag;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverFlag
		{
			get { return _serverFlag; }
			set { _serverFlag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
