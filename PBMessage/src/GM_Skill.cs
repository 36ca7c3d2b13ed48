/*
 * A protobuf-net message of six required signed integers that describes one skill, numbered 1 to 6
 * in declaration order. It is the element type that GM_SkillList.skillinfos and
 * GM_SkillUpgradeResult.newskilldata embed. Every field is written on each serialization, so a
 * message whose values are all zero still carries six keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Skill")]
	public class GM_Skill : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net calls this parameterless constructor to create the instance before it fills
		/// the fields during deserialization.
		/// </summary>
		public GM_Skill() {}
		
		private int _skillid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _canup;
		/// <summary>
		/// canup and isunlock are plain ints on the wire, not booleans. Any value, including a
		/// negative one, round-trips unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"canup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int canup
		{
			get { return _canup; }
			set { _canup = value; }
		}
		private int _skilltype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skilltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skilltype
		{
			get { return _skilltype; }
			set { _skilltype = value; }
		}
		private int _needgold;
		/// <summary>
		/// A needgold of 300 is written as key 0x28 (field 5, varint) followed by the two bytes
		/// 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"needgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needgold
		{
			get { return _needgold; }
			set { _needgold = value; }
		}
		private int _isunlock;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isunlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isunlock
		{
			get { return _isunlock; }
			set { _isunlock = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
