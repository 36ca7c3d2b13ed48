/*
 * Carries a role id, a count and a repeated list of GM_HotKey entries as one protobuf-net message,
 * with the list sent as field 3 and any unknown fields kept in an extension object so they survive
 * a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HotKeyList")]
	public class GM_HotKeyList : global::ProtoBuf.IExtensible
	{
		public GM_HotKeyList() {}
		
		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Readonly with only a getter, so protobuf-net adds decoded entries to this existing list;
		/// nothing here keeps count equal to hotskill.Count, so whoever fills the message sets
		/// both.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_HotKey> _hotskill = new global::System.Collections.Generic.List<GM_HotKey>();
		[global::ProtoBuf.ProtoMember(3, Name=@"hotskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_HotKey> hotskill
		{
			get { return _hotskill; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
