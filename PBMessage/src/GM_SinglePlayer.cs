/*
 * Describes one player entry as a protobuf-net message with seven required fields on tags 1 to 7:
 * an unsigned teamtype, a name, an unsigned profession, level and kill, a bool ismaster and an
 * unsigned roleID. It shares name, profession, level and roleID with GM_SinglePlayerInfo. However,
 * it uses unsigned types and a different tag order, so bytes from one decode into the wrong fields
 * of the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SinglePlayer")]
	public class GM_SinglePlayer : global::ProtoBuf.IExtensible
	{
		public GM_SinglePlayer() {}
		
		private uint _teamtype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint teamtype
		{
			get { return _teamtype; }
			set { _teamtype = value; }
		}
		private string _name;
		/// <summary>
		/// name is sent as length-prefixed UTF-8 and remains null until assigned or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private uint _profession;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private uint _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _kill;
		/// <summary>
		/// kill is a required unsigned varint, so 0 is still written, and a count of 200 takes two
		/// bytes after its tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint kill
		{
			get { return _kill; }
			set { _kill = value; }
		}
		private bool _ismaster;
		/// <summary>
		/// A bool is sent as a varint 0 or 1, and because the field is required, a false ismaster
		/// is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ismaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool ismaster
		{
			get { return _ismaster; }
			set { _ismaster = value; }
		}
		private uint _roleID;
		/// <summary>
		/// roleID comes last here, on tag 7, while GM_SinglePlayerInfo puts its int roleID on tag
		/// 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
