/*
 * Returns two required strings, accountName and password, as fields 1 and 2 of a protobuf-net
 * message. Each is written as a length-prefixed UTF-8 value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TestAccountReturn")]
	public class GM_TestAccountReturn : global::ProtoBuf.IExtensible
	{
		public GM_TestAccountReturn() {}
		
		private string _accountName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string accountName
		{
			get { return _accountName; }
			set { _accountName = value; }
		}
		private string _password;
		/// <summary>
		/// password is field 2 with key 0x12 and is written after accountName. Both are required,
		/// so both keys are always present in the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
