/*
 * Carries an objectid and objectcount pair as one protobuf message; it is the element type of
 * GM_LoverResult.objects. Both fields are required, so each is written on every serialization,
 * even when zero, as a varint after key byte 0x08 or 0x10.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoverObject")]
	public class GM_LoverObject : global::ProtoBuf.IExtensible
	{
		public GM_LoverObject() {}
		
		private int _objectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _objectcount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objectcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectcount
		{
			get { return _objectcount; }
			set { _objectcount = value; }
		}
		/// <summary>
		/// Holds fields with unknown numbers read from the wire, so serializing the object again
		/// writes them back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
