/*
 * Message describing one gift bag: nine optional scalar or string fields on tags 1 to 9 and a
 * repeated list of GM_GiftBagObj on tag 10. Every scalar field declares its type's default as
 * DefaultValue, so protobuf-net writes only fields that differ from it. For example, a bag with
 * only giftbagid 5 and one object set encodes just tag 4 and one tag 10 sub-message. A reader then
 * sees 0, or the default string, for every field it did not receive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GiftBagInfo")]
	public class GM_GiftBagInfo : global::ProtoBuf.IExtensible
	{
		public GM_GiftBagInfo() {}
		
		private int _gold;
		/// <summary>
		/// gold, money and exp are ints, so a value above 2147483647 cannot be stored. giftbagid
		/// and num use long for wider ranges.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _money;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private long _giftbagid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"giftbagid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long giftbagid
		{
			get { return _giftbagid; }
			set { _giftbagid = value; }
		}
		private int _flag;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private string _bagname = "";
		/// <summary>
		/// bagname starts equal to its DefaultValue, so it is written only after being set to
		/// another string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bagname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bagname
		{
			get { return _bagname; }
			set { _bagname = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private long _num;
		/// <summary>
		/// num is a long, unlike count in GM_GiftBagObj, which is an int.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _time;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// The objs list is created with the message and never replaced, so callers add to it
		/// rather than assigning. Tag 10 entries are appended on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GiftBagObj> _objs = new global::System.Collections.Generic.List<GM_GiftBagObj>();
		[global::ProtoBuf.ProtoMember(10, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GiftBagObj> objs
		{
			get { return _objs; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
