/*
 * Request carrying a single required objectid, using the same tag-1 int layout as
 * GM_QuickBuy_Item's objectid. It is always written, and any unknown fields received are kept by
 * the extension object and written back on re-serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_QuickBuy_Request")]
	public class GM_QuickBuy_Request : global::ProtoBuf.IExtensible
	{
		public GM_QuickBuy_Request() {}
		
		private int _objectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
