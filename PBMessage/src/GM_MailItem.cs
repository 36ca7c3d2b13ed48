/*
 * Describes one item attached to a GM_Mail as a protobuf message. It has a required 64-bit gmid, a
 * required typeId and num, and optional indate, seal and equiplv that are left out when zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MailItem")]
	public class GM_MailItem : global::ProtoBuf.IExtensible
	{
		public GM_MailItem() {}
		
		/// <summary>
		/// gmid is signed here; a negative value is encoded as a ten-byte varint, the same bytes
		/// that a ulong with that bit pattern gives in GM_Mail.gmid.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _typeId;
		/// <summary>
		/// Field number 3 with the varint wire type gives key byte 0x18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private int _num;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _indate;
		/// <summary>
		/// Optional fields equal to 0 are skipped on write, so an item with indate, seal and
		/// equiplv all 0 encodes only fields 1, 3 and 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"indate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indate
		{
			get { return _indate; }
			set { _indate = value; }
		}
		private int _seal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seal
		{
			get { return _seal; }
			set { _seal = value; }
		}
		private int _equiplv;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"equiplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int equiplv
		{
			get { return _equiplv; }
			set { _equiplv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
