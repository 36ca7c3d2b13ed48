/*
 * Announces a skill by id and level, both required varints, with an optional position in field 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewSkillNotify")]
	public class GM_NewSkillNotify : global::ProtoBuf.IExtensible
	{
		public GM_NewSkillNotify() {}
		
		private int _skillid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private int _skilllevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skilllevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skilllevel
		{
			get { return _skilllevel; }
			set { _skilllevel = value; }
		}
		private int _pos;
		/// <summary>
		/// pos is optional with a default of 0, so protobuf-net skips writing it when it is 0. A
		/// receiver cannot tell a pos of 0 from one that was never set, because both read back as
		/// 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
