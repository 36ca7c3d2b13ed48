/*
 * Wraps a repeated list of GM_PositionInfo messages in a protobuf-net message. Each entry is a
 * length-delimited field 1, and the receiver gets them in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_battlePosition")]
	public class GM_battlePosition : global::ProtoBuf.IExtensible
	{
		public GM_battlePosition() {}
		
		/// <summary>
		/// Read-only and never null. Deserialization appends into it, and an empty list writes no
		/// bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_PositionInfo> _info = new global::System.Collections.Generic.List<GM_PositionInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PositionInfo> info
		{
			get { return _info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
