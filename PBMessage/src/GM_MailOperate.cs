/*
 * A protobuf message naming a role and a mail by gmid, with an optional itemGmid. roleId and gmid
 * are always written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MailOperate")]
	public class GM_MailOperate : global::ProtoBuf.IExtensible
	{
		public GM_MailOperate() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// 5 encodes as 10 05, the key then the value; any negative gmid needs ten value bytes.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// itemGmid is dropped from the output when 0, so on read an absent field and an explicit 0
		/// both leave it 0.
		/// </summary>
		private long _itemGmid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long itemGmid
		{
			get { return _itemGmid; }
			set { _itemGmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
