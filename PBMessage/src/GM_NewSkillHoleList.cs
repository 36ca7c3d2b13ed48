/*
 * Groups skill holes for a role. roleid and count are required varints, and skillhole is a
 * repeated field of GM_NewSkillHole messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewSkillHoleList")]
	public class GM_NewSkillHoleList : global::ProtoBuf.IExtensible
	{
		public GM_NewSkillHoleList() {}
		
		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		/// <summary>
		/// count is sent as its own value and is never derived from or checked against
		/// skillhole.Count here, so the sender has to keep the two consistent.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// The list is created once and never replaced, and protobuf-net appends each decoded
		/// field-3 entry to it. An empty list writes nothing, and reading into a reused instance
		/// adds to the items already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_NewSkillHole> _skillhole = new global::System.Collections.Generic.List<GM_NewSkillHole>();
		[global::ProtoBuf.ProtoMember(3, Name=@"skillhole", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_NewSkillHole> skillhole
		{
			get { return _skillhole; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
