/*
 * Holds per-role figures for protobuf-net: roleID, name, proffession, level, score, expgod and
 * goldgot, all required, on tags 1 to 7. GM_RoleInfomation carries a list of these. Every numeric
 * field is a signed int encoded as a plain varint, not zigzag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SinglePlayerInfo")]
	public class GM_SinglePlayerInfo : global::ProtoBuf.IExtensible
	{
		public GM_SinglePlayerInfo() {}
		
		private int _roleID;
		/// <summary>
		/// roleID comes first here, on tag 1, unlike GM_SinglePlayer, where an unsigned roleID sits
		/// on tag 7.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _proffession;
		/// <summary>
		/// The contract keeps the member name proffession as spelled, but only tag 3 identifies the
		/// field in the binary encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proffession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int proffession
		{
			get { return _proffession; }
			set { _proffession = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _score;
		/// <summary>
		/// score, expgod and goldgot are required, so each is written even at 0. A negative value
		/// costs ten bytes, so values of 0, -1 and 50 take 1, 10 and 1 payload bytes respectively.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _expgod;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"expgod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int expgod
		{
			get { return _expgod; }
			set { _expgod = value; }
		}
		private int _goldgot;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"goldgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goldgot
		{
			get { return _goldgot; }
			set { _goldgot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown tags from a sender with more fields are held in extensionObject and written back
		/// when this record is serialized again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
