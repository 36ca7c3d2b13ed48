/*
 * Message describing a gift activity on tags 1 to 8: required playerid and activityid, then
 * optional count, two strings, two ints and a repeated list of GM_GiftBagInfo. Required fields are
 * always written, while each optional one is omitted when it equals its DefaultValue. So a reader
 * cannot tell a default from an unset field. Each GM_GiftBagInfo in baginfos is encoded as its own
 * sub-message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GiftBag")]
	public class GM_GiftBag : global::ProtoBuf.IExtensible
	{
		public GM_GiftBag() {}
		
		private int _playerid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}
		private int _activityid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activityid
		{
			get { return _activityid; }
			set { _activityid = value; }
		}
		private int _count;
		/// <summary>
		/// Optional with default 0, so a count of 0 adds no bytes to the message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Both string fields start at the value their DefaultValue names, so a new message already
		/// matches the default. Nothing is written for tags 4 and 5 until they are set to something
		/// else.
		/// </summary>
		private string _activitytime = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activitytime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activitytime
		{
			get { return _activitytime; }
			set { _activitytime = value; }
		}
		private string _activitydescrible = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activitydescrible", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activitydescrible
		{
			get { return _activitydescrible; }
			set { _activitydescrible = value; }
		}
		private int _onlinetime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"onlinetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int onlinetime
		{
			get { return _onlinetime; }
			set { _onlinetime = value; }
		}
		/// <summary>
		/// downtime, like onlinetime, is dropped at 0 and reads back as 0 when missing.
		/// </summary>
		private int _downtime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"downtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int downtime
		{
			get { return _downtime; }
			set { _downtime = value; }
		}
		/// <summary>
		/// Get-only list that is never null. Deserialization appends the tag 8 entries into it in
		/// the order they arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GiftBagInfo> _baginfos = new global::System.Collections.Generic.List<GM_GiftBagInfo>();
		[global::ProtoBuf.ProtoMember(8, Name=@"baginfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GiftBagInfo> baginfos
		{
			get { return _baginfos; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
