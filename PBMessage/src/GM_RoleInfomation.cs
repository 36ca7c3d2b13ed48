/*
 * Wraps a repeated list of GM_SinglePlayerInfo records on tag 1 as one protobuf-net message, with
 * no other fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleInfomation")]
	public class GM_RoleInfomation : global::ProtoBuf.IExtensible
	{
		public GM_RoleInfomation() {}
		
		/// <summary>
		/// The list is created once and has no setter, so deserialization appends decoded items to
		/// it. An empty list writes nothing and reads back empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_SinglePlayerInfo> _rolesInfo = new global::System.Collections.Generic.List<GM_SinglePlayerInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rolesInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_SinglePlayerInfo> rolesInfo
		{
			get { return _rolesInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
