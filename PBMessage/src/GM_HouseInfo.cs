/*
 * Describes one house as a protobuf-net message: a type, a repeated list of GM_SinglePlayer
 * entries, a house id, a started flag and two unsigned battle values. Every scalar is marked
 * required, so all five are written even when they hold zero or false, while the player list
 * writes one entry per element and nothing when it is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HouseInfo")]
	public class GM_HouseInfo : global::ProtoBuf.IExtensible
	{
		public GM_HouseInfo() {}
		
		private uint _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_SinglePlayer> _singleplayer = new global::System.Collections.Generic.List<GM_SinglePlayer>();
		[global::ProtoBuf.ProtoMember(2, Name=@"singleplayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_SinglePlayer> singleplayer
		{
			get { return _singleplayer; }
		}
		private uint _houseID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"houseID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint houseID
		{
			get { return _houseID; }
			set { _houseID = value; }
		}
		/// <summary>
		/// A bool in Default format goes out as a varint 0 or 1 under key 0x20 (field 4, wire type
		/// 0), so false is sent as 20 00.
		/// </summary>
		private bool _hasstart;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hasstart", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool hasstart
		{
			get { return _hasstart; }
			set { _hasstart = value; }
		}
		private uint _battletime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"battletime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletime
		{
			get { return _battletime; }
			set { _battletime = value; }
		}
		private uint _battimescore;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"battimescore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battimescore
		{
			get { return _battimescore; }
			set { _battimescore = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that this class has no member for, so they survive a
		/// decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
