/*
 * Returns a repeated list of GM_PetComNeedFeedInfo entries under field 1 and nothing else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetComNeedFeed_Return")]
	public class GM_PetComNeedFeed_Return : global::ProtoBuf.IExtensible
	{
		public GM_PetComNeedFeed_Return() {}
		
		/// <summary>
		/// With an empty list the encoded message has no bytes. Decoding appends each field-1 entry
		/// to this readonly list, so reusing an instance accumulates entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_PetComNeedFeedInfo> _info = new global::System.Collections.Generic.List<GM_PetComNeedFeedInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PetComNeedFeedInfo> info
		{
			get { return _info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
