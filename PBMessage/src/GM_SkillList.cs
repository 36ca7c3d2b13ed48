/*
 * Wraps a list of GM_Skill entries together with roleid and count. The skills are written under
 * field 3 as repeated length-delimited submessages, each with its own key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SkillList")]
	public class GM_SkillList : global::ProtoBuf.IExtensible
	{
		public GM_SkillList() {}
		
		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _count;
		/// <summary>
		/// Nothing here keeps count equal to skillinfos.Count. The two values are serialized
		/// independently and can differ on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// The list has no setter, so protobuf-net adds decoded elements to this existing instance.
		/// An empty list writes nothing for field 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Skill> _skillinfos = new global::System.Collections.Generic.List<GM_Skill>();
		[global::ProtoBuf.ProtoMember(3, Name=@"skillinfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Skill> skillinfos
		{
			get { return _skillinfos; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
