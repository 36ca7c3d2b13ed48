/*
 * A protobuf-net message with one required signed integer, position, as field 1. When no unknown
 * fields are carried, a position of 2 serializes to exactly 0x08 0x02.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SwitchPet_Request")]
	public class GM_SwitchPet_Request : global::ProtoBuf.IExtensible
	{
		public GM_SwitchPet_Request() {}
		
		private int _position;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position; }
			set { _position = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
