/*
 * Wraps a repeated list of GM_LeaveBattle entries on tag 1. Each entry is written as its own
 * length-delimited field, and an empty list produces an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleLeave")]
	public class GM_RoleLeave : global::ProtoBuf.IExtensible
	{
		public GM_RoleLeave() {}
		
		/// <summary>
		/// The list is get-only, so a read adds to this instance's list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_LeaveBattle> _leaveInfo = new global::System.Collections.Generic.List<GM_LeaveBattle>();
		[global::ProtoBuf.ProtoMember(1, Name=@"leaveInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_LeaveBattle> leaveInfo
		{
			get { return _leaveInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
