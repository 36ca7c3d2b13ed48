/*
 * Message pairing a required int objid with a required int count on tags 1 and 2; it is the
 * element type of GM_GiftBagInfo.objs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GiftBagObj")]
	public class GM_GiftBagObj : global::ProtoBuf.IExtensible
	{
		public GM_GiftBagObj() {}
		
		private int _objid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objid
		{
			get { return _objid; }
			set { _objid = value; }
		}
		private int _count;
		/// <summary>
		/// count is required, so a zero count is still sent, unlike the optional ints of
		/// GM_GiftBagInfo, which are dropped at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
