/*
 * Wraps a repeated list of GM_ShopKindInfo entries on tag 1 as a single protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ShopKindReturn")]
	public class GM_ShopKindReturn : global::ProtoBuf.IExtensible
	{
		public GM_ShopKindReturn() {}
		
		/// <summary>
		/// The list is read-only and created with the object, so it is never null. Each entry is
		/// written as its own length-delimited tag 1 record, and an empty list produces no bytes at
		/// all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_ShopKindInfo> _shopKindinfo = new global::System.Collections.Generic.List<GM_ShopKindInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shopKindinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_ShopKindInfo> shopKindinfo
		{
			get { return _shopKindinfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
