/*
 * Wraps a repeated list of LadderTopPlayer messages in a protobuf-net message. Each player is a
 * length-delimited field 1, kept in the order it was added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderTopList")]
	public class LadderTopList : global::ProtoBuf.IExtensible
	{
		public LadderTopList() {}
		
		/// <summary>
		/// Has no setter, so callers fill the existing list. A read appends to it, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LadderTopPlayer> _topPlayer = new global::System.Collections.Generic.List<LadderTopPlayer>();
		[global::ProtoBuf.ProtoMember(1, Name=@"topPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LadderTopPlayer> topPlayer
		{
			get { return _topPlayer; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
