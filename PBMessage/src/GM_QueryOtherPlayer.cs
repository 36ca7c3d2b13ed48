/*
 * Sends one required int targetid under tag 1, which protobuf-net always writes even when zero. A
 * default-constructed instance therefore still serializes to two bytes rather than an empty
 * message. Unknown fields are preserved through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_QueryOtherPlayer")]
	public class GM_QueryOtherPlayer : global::ProtoBuf.IExtensible
	{
		public GM_QueryOtherPlayer() {}
		
		private int _targetid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int targetid
		{
			get { return _targetid; }
			set { _targetid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
