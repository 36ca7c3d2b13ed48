/*
 * A protobuf request whose only content is the required integer type. It is written even when
 * zero, so the encoded body is never empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoverRelive_Request")]
	public class GM_LoverRelive_Request : global::ProtoBuf.IExtensible
	{
		public GM_LoverRelive_Request() {}
		
		private int _type;
		/// <summary>
		/// As a varint, 1 encodes as 08 01, while -1 takes the key byte plus ten bytes, because
		/// negative ints are sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
