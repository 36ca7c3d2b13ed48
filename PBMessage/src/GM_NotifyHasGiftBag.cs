/*
 * Carries one required ActivityId as a protobuf varint in field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyHasGiftBag")]
	public class GM_NotifyHasGiftBag : global::ProtoBuf.IExtensible
	{
		public GM_NotifyHasGiftBag() {}
		
		private int _ActivityId;
		/// <summary>
		/// For an ActivityId of 5, the whole encoded message is two bytes: the varint key for field
		/// 1, then the value 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ActivityId
		{
			get { return _ActivityId; }
			set { _ActivityId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
