/*
 * Sends one required int, obj, in field 1 as a protobuf varint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetComFeed_Request")]
	public class GM_PetComFeed_Request : global::ProtoBuf.IExtensible
	{
		public GM_PetComFeed_Request() {}
		
		private int _obj;
		/// <summary>
		/// obj is always written, so the encoded message is never empty. For an obj of 1 it is the
		/// field-1 key followed by one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obj", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj
		{
			get { return _obj; }
			set { _obj = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
