/*
 * Wraps a single required signed integer in a protobuf-net message under field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderSendPrestige")]
	public class LadderSendPrestige : global::ProtoBuf.IExtensible
	{
		public LadderSendPrestige() {}
		
		private int _value;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			// Inside the setter, value is the incoming argument rather than this property, so the
			// line stores the argument in the backing field instead of recursing.
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
