/*
 * Describes one entry of LadderTopList with seven required members: rank, name, level, fightval,
 * roleID, viplevel and profession. Every numeric member is unsigned and written as a varint, and
 * all seven fields are sent even when they are zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderTopPlayer")]
	public class LadderTopPlayer : global::ProtoBuf.IExtensible
	{
		public LadderTopPlayer() {}
		
		private uint _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until assigned or read. The other members start at 0.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private uint _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _fightval;
		/// <summary>
		/// An unsigned varint grows with the value. For example, 20000 lies between 2^14 and 2^21,
		/// so it takes three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fightval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fightval
		{
			get { return _fightval; }
			set { _fightval = value; }
		}
		private uint _roleID;
		/// <summary>
		/// Unlike m_RoleID in GM_UseRequest, roleID here is a uint. A value such as 3000000000
		/// exceeds int.MaxValue and becomes -1294967296 under an unchecked cast to int.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private uint _viplevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint viplevel
		{
			get { return _viplevel; }
			set { _viplevel = value; }
		}
		private uint _profession;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
