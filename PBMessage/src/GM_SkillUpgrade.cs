/*
 * Carries skillid and curlv as required signed integers in fields 1 and 2 of a protobuf-net
 * message. With curlv = 3, the second field encodes as 0x10 0x03.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SkillUpgrade")]
	public class GM_SkillUpgrade : global::ProtoBuf.IExtensible
	{
		public GM_SkillUpgrade() {}
		
		private int _skillid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private int _curlv;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curlv
		{
			get { return _curlv; }
			set { _curlv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
