/*
 * Carries two integers, enumID and isSpecialEffect, as a protobuf-net message. Both are marked
 * required, so the serializer writes them on every send even when they hold 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnlockSystem")]
	public class GM_UnlockSystem : global::ProtoBuf.IExtensible
	{
		public GM_UnlockSystem() {}
		
		private int _enumID;
		/// <summary>
		/// Written as a varint under field 1. Small positive values such as 5 take one byte, while
		/// any negative value costs ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enumID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enumID
		{
			get { return _enumID; }
			set { _enumID = value; }
		}
		private int _isSpecialEffect;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isSpecialEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isSpecialEffect
		{
			get { return _isSpecialEffect; }
			set { _isSpecialEffect = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
