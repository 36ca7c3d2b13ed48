/*
 * Describes one mail as a protobuf message. It has a required role id, name, subject, word and
 * type, a repeated list of GM_MailItem, and optional fields for time, state, two 64-bit ids and
 * three integers. Each optional field carries a DefaultValue attribute, so it is omitted on write
 * whenever it equals that default and keeps its initializer on read. Readers match fields by
 * number, not by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Mail")]
	public class GM_Mail : global::ProtoBuf.IExtensible
	{
		public GM_Mail() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _subject;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string subject
		{
			get { return _subject; }
			set { _subject = value; }
		}
		private string _word;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"word", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string word
		{
			get { return _word; }
			set { _word = value; }
		}
		/// <summary>
		/// time is an optional string; when the input has no time field, it keeps its initializer.
		/// </summary>
		private string _time = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// state is unsigned and optional: 0 is not sent, and 200 encodes as C8 01 after key byte
		/// 0x30.
		/// </summary>
		private uint _state;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// Unlike state, type is required, so it is written even when 0.
		/// </summary>
		private uint _type;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Getter-only list; each GM_MailItem becomes its own length-prefixed field 8 record, and
		/// deserializing into an instance already in use appends to what is here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_MailItem> _items = new global::System.Collections.Generic.List<GM_MailItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_MailItem> items
		{
			get { return _items; }
		}
		/// <summary>
		/// gmid is ulong here, while GM_MailItem.gmid and GM_MailOperate.gmid are long. Both encode
		/// the same 64-bit pattern as a varint, so values below 2^63 read the same either way, and
		/// values of 2^63 and above take all ten bytes.
		/// </summary>
		private ulong _gmid;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private ulong _petGmid;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"petGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong petGmid
		{
			get { return _petGmid; }
			set { _petGmid = value; }
		}
		/// <summary>
		/// leftTime, keepTime and mailSource are optional ints that vanish from the output when 0;
		/// field 14 uses key byte 0x70.
		/// </summary>
		private int _leftTime;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftTime
		{
			get { return _leftTime; }
			set { _leftTime = value; }
		}
		private int _keepTime;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"keepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int keepTime
		{
			get { return _keepTime; }
			set { _keepTime = value; }
		}
		private int _mailSource;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mailSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mailSource
		{
			get { return _mailSource; }
			set { _mailSource = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
