/*
 * Returns a required int result and an optional nested GM_BlessData in one protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LockBlessReturn")]
	public class GM_LockBlessReturn : global::ProtoBuf.IExtensible
	{
		public GM_LockBlessReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Optional with DefaultValue null, so when blessdata is null field 2 is left out entirely;
		/// when set it is written as key 0x12, a length and the nested message bytes, and a decode
		/// without field 2 leaves it null.
		/// </summary>
		private GM_BlessData _blessdata;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"blessdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_BlessData blessdata
		{
			get { return _blessdata; }
			set { _blessdata = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
