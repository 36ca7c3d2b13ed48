/*
 * Message with required skillid and postion ints on tags 1 and 2 and optional isskill and gmid on
 * tags 3 and 4, mapped by protobuf-net through the attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HotKey")]
	public class GM_HotKey : global::ProtoBuf.IExtensible
	{
		public GM_HotKey() {}
		
		private int _skillid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private int _postion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"postion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int postion
		{
			get { return _postion; }
			set { _postion = value; }
		}
		private int _isskill;
		/// <summary>
		/// isskill has DefaultValue 0, so a 0 is omitted and a reader gets 0 when tag 3 is missing.
		/// Absent and 0 cannot be told apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isskill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isskill
		{
			get { return _isskill; }
			set { _isskill = value; }
		}
		private long _gmid;
		/// <summary>
		/// gmid is a long with default 0, so a hotkey with gmid 0 writes no tag 4, and ids past the
		/// int range still fit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
