/*
 * Reports the outcome for one skill. Fields 1 to 3 are the required result, skillid and skilllv.
 * Field 4 is a repeated list of unlockskillid integers, and field 5 is an optional embedded
 * GM_Skill. Fields 1 to 3 are always written. The list appears only when it has entries, and
 * newskilldata only when it is not null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SkillUpgradeResult")]
	public class GM_SkillUpgradeResult : global::ProtoBuf.IExtensible
	{
		public GM_SkillUpgradeResult() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _skillid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private int _skilllv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skilllv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skilllv
		{
			get { return _skilllv; }
			set { _skilllv = value; }
		}
		/// <summary>
		/// The list is not packed, so each id gets its own key 0x20: ids 7 and 9 encode as 0x20
		/// 0x07 0x20 0x09. The list has no setter, so decoded ids are added to this existing
		/// instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _unlockskillid = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"unlockskillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> unlockskillid
		{
			get { return _unlockskillid; }
		}
		/// <summary>
		/// The default is null, so nothing is written for field 5 when the property is null. A
		/// reader that finds no field 5 leaves the property null, and code that uses it has to
		/// check for null first.
		/// </summary>
		private GM_Skill _newskilldata;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newskilldata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_Skill newskilldata
		{
			get { return _newskilldata; }
			set { _newskilldata = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
