/*
 * Groups a required unsigned count with a repeated list of GM_Buff entries. count is stored
 * independently of buffs, and nothing in this class keeps it equal to buffs.Count, so whoever
 * builds the message must set both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerBuffPack")]
	public class GM_PlayerBuffPack : global::ProtoBuf.IExtensible
	{
		public GM_PlayerBuffPack() {}
		
		private uint _count;
		/// <summary>
		/// Unsigned varint: values up to 127 take one byte, and the largest uint takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_Buff> _buffs = new global::System.Collections.Generic.List<GM_Buff>();
		[global::ProtoBuf.ProtoMember(2, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Buff> buffs
		{
			get { return _buffs; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
