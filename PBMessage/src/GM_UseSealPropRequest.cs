/*
 * Batches GM_UseRequest messages into one protobuf-net message. Each entry is written as its own
 * length-delimited field 1, so the receiver rebuilds them in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseSealPropRequest")]
	public class GM_UseSealPropRequest : global::ProtoBuf.IExtensible
	{
		public GM_UseSealPropRequest() {}
		
		/// <summary>
		/// Has no setter, so callers add to the existing list. An empty list produces an empty
		/// message body.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_UseRequest> _PackageItem = new global::System.Collections.Generic.List<GM_UseRequest>();
		[global::ProtoBuf.ProtoMember(1, Name=@"PackageItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_UseRequest> PackageItem
		{
			get { return _PackageItem; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
