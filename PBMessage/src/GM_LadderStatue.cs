/*
 * Carries a role id, profession, name and description that are always written, plus four optional
 * ints. The required members go out on every send; the optional ones, m_head, m_topbody,
 * m_downbody and m_weapon, are skipped by protobuf-net whenever they equal their DefaultValue of
 * zero, and a decode without them leaves them at zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LadderStatue")]
	public class GM_LadderStatue : global::ProtoBuf.IExtensible
	{
		public GM_LadderStatue() {}
		
		private int _m_roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		private int _m_profession;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_profession
		{
			get { return _m_profession; }
			set { _m_profession = value; }
		}
		/// <summary>
		/// Strings use Default format, a varint byte length followed by UTF-8 bytes, so a name of
		/// four ASCII letters takes key 1A, length 04 and four bytes.
		/// </summary>
		private string _m_rolename;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_rolename
		{
			get { return _m_rolename; }
			set { _m_rolename = value; }
		}
		private string _m_describe;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_describe
		{
			get { return _m_describe; }
			set { _m_describe = value; }
		}
		/// <summary>
		/// IsRequired is false and DefaultValue is zero, so m_head = 0 adds nothing to the message,
		/// while m_head = 12 adds 28 0C.
		/// </summary>
		private int _m_head;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_head
		{
			get { return _m_head; }
			set { _m_head = value; }
		}
		private int _m_topbody;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_topbody", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_topbody
		{
			get { return _m_topbody; }
			set { _m_topbody = value; }
		}
		private int _m_downbody;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_downbody", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_downbody
		{
			get { return _m_downbody; }
			set { _m_downbody = value; }
		}
		/// <summary>
		/// Field 8 with key 0x40, following the same rule of being left out at zero.
		/// </summary>
		private int _m_weapon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_weapon
		{
			get { return _m_weapon; }
			set { _m_weapon = value; }
		}
		/// <summary>
		/// Keeps unknown fields through a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
