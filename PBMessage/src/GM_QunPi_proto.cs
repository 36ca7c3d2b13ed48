/*
 * Defines the messages of the Qunpi activity flow. These are a wait-screen status with level
 * bounds and times, a join reply with a result and remaining time, a relive result, and a battle
 * report made of per-role kill and death entries. A result list holds per-role entries that add
 * profession, level, objid, objcount, goldnum and usetime. The two list holders wrap repeated
 * child messages that protobuf-net fills in place on decode. All numeric fields are required
 * varints, mostly uint, and every class keeps unknown fields in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	/// <进入活动开始等待>      
	/// firstlv  第一名玩家等级
	/// lastlv      最后一名玩家等级
	/// lasttime  剩余时间
	/// totaltime  总时间
	[global::ProtoBuf.ProtoContract(Name = @"GM_JoinQunpiUI_Return")]
    [Serializable]
    public partial class GM_JoinQunpiUI_Return : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// uint fields are varint-encoded without sign handling, so a level of 60 costs one byte
		/// and 200 costs two.
		/// </summary>
		private uint  _firstlv;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"firstlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint firstlv
		{
			get { return _firstlv; }
			set { _firstlv = value; }
		}

		/// <summary>
		/// Required like firstlv, so a level of 0 is still sent rather than omitted.
		/// </summary>
		private uint  _lastlv;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lastlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint lastlv
		{
			get { return _lastlv; }
			set { _lastlv = value; }
		}

		/// <summary>
		/// Sent alongside totaltime. Nothing here checks that lasttime does not exceed totaltime.
		/// </summary>
		private uint _lasttime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint lasttime
		{
			get { return _lasttime; }
			set { _lasttime = value; }
		}

		private uint  _totaltime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totaltime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint totaltime
		{
			get { return _totaltime; }
			set { _totaltime = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// protobuf-net uses this store for fields it has no member for, so those fields are
		/// written back when the message is re-serialized.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <战报条目>
	[global::ProtoBuf.ProtoContract(Name = @"GM_QunPiSingleBattleReport")]
    [Serializable]
    public partial class GM_QunPiSingleBattleReport : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tags 1 to 4 have the same numbers and types as roleID, roleName, killed and died in
		/// GM_QunpiSingleResult.
		/// </summary>
		private uint  _roleID;
		/// <summary>
		/// A length-prefixed UTF-8 string that stays null until it is set or decoded.
		/// </summary>
		private string _roleName;
		private uint  _killed;
		private uint  _died;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint killed
		{
			get { return _killed; }
			set { _killed = value; }
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"died", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint died
		{
			get { return _died; }
			set { _died = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <战报>             
	[global::ProtoBuf.ProtoContract(Name = @"GM_QunPiBattleReport")]
    [Serializable]
    public partial class GM_QunPiBattleReport : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A readonly list filled in place. Each entry goes out as its own tag-1 length-delimited
		/// record, so zero entries give an empty message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_QunPiSingleBattleReport> _report = new global::System.Collections.Generic.List<GM_QunPiSingleBattleReport>();
		[global::ProtoBuf.ProtoMember(1, Name=@"report", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_QunPiSingleBattleReport> report
		{
			get { return _report; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
	///<排行条目>
	[global::ProtoBuf.ProtoContract(Name = @"GM_QunpiSingleResult")]
    [Serializable]
    public partial class GM_QunpiSingleResult : global::ProtoBuf.IExtensible
	{
		private uint  _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}

		private string _roleName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private uint  _killed;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint killed
		{
			get { return _killed; }
			set { _killed = value; }
		}

		private uint  _died;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"died", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint died
		{
			get { return _died; }
			set { _died = value; }
		}
	    
		private uint  _proffessionID;
		/// <summary>
		/// proffessionID keeps this spelling in both the property and Name. The wire uses only tag
		/// 5, so renaming the property changes nothing for peers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"proffessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint proffessionID
		{
			get { return _proffessionID; }
			set { _proffessionID = value; }
		}


		private uint _level;
		/// <summary>
		/// Tag 6 is skipped, since numbering goes from 5 to 7. A tag-6 field arriving from a peer
		/// is held in the extension object instead of a property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}


		private uint _objid;
		/// <summary>
		/// objid, objcount and goldnum are separate required uints. An entry with all three at 0
		/// still writes each as a two-byte field: one key byte and one zero byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objid
		{
			get { return _objid; }
			set { _objid = value; }
		}


		private uint _objcount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"objcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objcount
		{
			get { return _objcount; }
			set { _objcount = value; }
		}


		private uint _goldnum;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"goldnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint goldnum
		{
			get { return _goldnum; }
			set { _goldnum = value; }
		}

		private uint _usetime;
		/// <summary>
		/// The highest tag in this message is 11, which is below 16, so every field key here fits
		/// in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"usetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usetime
		{
			get { return _usetime; }
			set { _usetime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
	///<排行榜>
	[global::ProtoBuf.ProtoContract(Name = @"GM_QunpiResult")]
    [Serializable]
    public partial class GM_QunpiResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net keeps the entries in wire order, so the list's order is whatever order the
		/// sender wrote.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_QunpiSingleResult> _result = new global::System.Collections.Generic.List<GM_QunpiSingleResult>();
		[global::ProtoBuf.ProtoMember(1, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_QunpiSingleResult> result
		{
			get { return _result; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Written with fully qualified names, but it is the same lazy extension store as in the
		/// other classes.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <剔除出排队>
	[global::ProtoBuf.ProtoContract(Name = @"GM_QunPiRelive")]
    [Serializable]
    public partial class GM_QunPiRelive : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A signed int, unlike the uint result in GM_JoinQunpi_Return. A negative code would use a
		/// ten-byte varint.
		/// </summary>
		private int _result;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <等待界面返回>
	[global::ProtoBuf.ProtoContract(Name = @"GM_JoinQunpi_Return")]
    [Serializable]
    public partial class GM_JoinQunpi_Return : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// An unsigned result code paired with lasttime. Both are written even when zero.
		/// </summary>
		private uint  _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}

		private uint  _lasttime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint lasttime
		{
			get { return _lasttime; }
			set { _lasttime = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
        
      
}
