/*
 * Message with two required ints, result and curfloor, and an optional uint objectgot, on tags 1
 * to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetThings")]
	public class GM_GetThings : global::ProtoBuf.IExtensible
	{
		public GM_GetThings() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _curfloor;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curfloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curfloor
		{
			get { return _curfloor; }
			set { _curfloor = value; }
		}
		private uint _objectgot;
		/// <summary>
		/// objectgot is a uint written as a plain varint, so any value from 0 to 4294967295 fits. A
		/// 0 matches the DefaultValue and is omitted, and a reader sees 0 again.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"objectgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectgot
		{
			get { return _objectgot; }
			set { _objectgot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
