/*
 * Message wrapping a repeated list of GM_HardLevelInfo entries on tag 1, each encoded as its own
 * sub-message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HardLevelInfoReturn")]
	public class GM_HardLevelInfoReturn : global::ProtoBuf.IExtensible
	{
		public GM_HardLevelInfoReturn() {}
		
		/// <summary>
		/// The list is never null and keeps wire order, so index 0 after a read is the first entry
		/// that was written.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_HardLevelInfo> _inforet = new global::System.Collections.Generic.List<GM_HardLevelInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"inforet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_HardLevelInfo> inforet
		{
			get { return _inforet; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
