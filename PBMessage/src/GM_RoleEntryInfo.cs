/*
 * Protobuf message describing one role entry, with 28 fields under tag 1 and tags 3 to 29; tag 2
 * is unused, so a field 2 from a peer lands in the extension object. Required fields (id, name,
 * posX, posy, moveSpeed, sceneID, type) are always written, while optional ints and strings carry
 * DefaultValue 0 or the empty string and are skipped when they equal it. The floats are fixed
 * four-byte values and the ints are varints. Four repeated fields, one of GM_BattleRoleInfo
 * messages and three of ints, are filled in place and written one tag per element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleEntryInfo")]
	public class GM_RoleEntryInfo : global::ProtoBuf.IExtensible
	{
		public GM_RoleEntryInfo() {}
		
		/// <summary>
		/// Tag 1; the next field jumps to tag 3.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Required string written as length-prefixed UTF-8, so a name of 6 ASCII letters costs one
		/// tag byte, one length byte and 6 bytes of text.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Optional: 0 is not sent, and a missing field reads back as 0.
		/// </summary>
		private int _standPoint;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"standPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int standPoint
		{
			get { return _standPoint; }
			set { _standPoint = value; }
		}
		/// <summary>
		/// Same optional rule as standPoint: a 0 here adds no bytes.
		/// </summary>
		private int _typeId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		/// <summary>
		/// Starts as the empty string to match its DefaultValue, so a new instance writes nothing
		/// for this field.
		/// </summary>
		private string _gangName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gangName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gangName
		{
			get { return _gangName; }
			set { _gangName = value; }
		}
		private int _titleId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		/// <summary>
		/// FixedSize float: always four bytes after the tag, whatever the value, and written even
		/// at 0 because it is required.
		/// </summary>
		private float _posX;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		/// <summary>
		/// Same encoding as posX; the lowercase y in the contract name does not matter on the wire,
		/// where only tag 9 is sent.
		/// </summary>
		private float _posy;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"posy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posy
		{
			get { return _posy; }
			set { _posy = value; }
		}
		/// <summary>
		/// Optional; a value of 0 is the same as not sending it.
		/// </summary>
		private int _rideId;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rideId
		{
			get { return _rideId; }
			set { _rideId = value; }
		}
		/// <summary>
		/// Required int, always present in the encoding.
		/// </summary>
		private int _moveSpeed;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int moveSpeed
		{
			get { return _moveSpeed; }
			set { _moveSpeed = value; }
		}
		/// <summary>
		/// Optional: 0 is omitted, and a value of 300 takes two varint bytes.
		/// </summary>
		private int _equipId;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equipId
		{
			get { return _equipId; }
			set { _equipId = value; }
		}
		/// <summary>
		/// Repeated GM_BattleRoleInfo messages, each written as its own length-prefixed block under
		/// tag 13; read-only, so decoding adds to this list rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_BattleRoleInfo> _fullInfo = new global::System.Collections.Generic.List<GM_BattleRoleInfo>();
		[global::ProtoBuf.ProtoMember(13, Name=@"fullInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_BattleRoleInfo> fullInfo
		{
			get { return _fullInfo; }
		}
		/// <summary>
		/// Required; tags 14 and 15 are always written.
		/// </summary>
		private int _sceneID;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"sceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Unpacked repeated int: two values cost two tags plus two varints, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _fashionInfo = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(16, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> fashionInfo
		{
			get { return _fashionInfo; }
		}
		/// <summary>
		/// Same encoding as fashionInfo, under tag 17.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _skillData = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(17, Name=@"skillData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> skillData
		{
			get { return _skillData; }
		}
		/// <summary>
		/// Optional like the ints below it: with summonerId and summonerType both 0, these two tags
		/// cost no bytes.
		/// </summary>
		private int _summonerId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"summonerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int summonerId
		{
			get { return _summonerId; }
			set { _summonerId = value; }
		}
		private int _summonerType;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"summonerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int summonerType
		{
			get { return _summonerType; }
			set { _summonerType = value; }
		}
		private int _existsTime;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"existsTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int existsTime
		{
			get { return _existsTime; }
			set { _existsTime = value; }
		}
		/// <summary>
		/// Optional and varint encoded; values from 0 to 127 take one byte.
		/// </summary>
		private int _viplv;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int viplv
		{
			get { return _viplv; }
			set { _viplv = value; }
		}
		private int _petTypeID;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"petTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int petTypeID
		{
			get { return _petTypeID; }
			set { _petTypeID = value; }
		}
		private int _equiplevel;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"equiplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equiplevel
		{
			get { return _equiplevel; }
			set { _equiplevel = value; }
		}
		/// <summary>
		/// Defaults to the empty string like gangName, so an unset petName is omitted.
		/// </summary>
		private string _petName = "";
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"petName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string petName
		{
			get { return _petName; }
			set { _petName = value; }
		}
		/// <summary>
		/// Tag 25, unpacked; a reader that merges into an existing instance appends to these
		/// values.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _skillLevel = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(25, Name=@"skillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> skillLevel
		{
			get { return _skillLevel; }
		}
		/// <summary>
		/// Optional int; a negative value takes ten bytes when written.
		/// </summary>
		private int _topFightData;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"topFightData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int topFightData
		{
			get { return _topFightData; }
			set { _topFightData = value; }
		}
		private int _petadvance;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"petadvance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int petadvance
		{
			get { return _petadvance; }
			set { _petadvance = value; }
		}
		/// <summary>
		/// Tags 28 and 29 follow the same optional rule; both are skipped when 0.
		/// </summary>
		private int _equipproperty;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"equipproperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equipproperty
		{
			get { return _equipproperty; }
			set { _equipproperty = value; }
		}
		private int _equipenchant;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"equipenchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equipenchant
		{
			get { return _equipenchant; }
			set { _equipenchant = value; }
		}
		/// <summary>
		/// Collects fields whose tags this class does not map, such as tag 2, so they can be
		/// written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
