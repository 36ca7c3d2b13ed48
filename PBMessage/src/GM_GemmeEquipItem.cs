/*
 * Message describing one entry by a long gmid and an int roleid, with a repeated list of
 * GM_GemmeItem slots. The insert and demount replies reuse it as their nested equipinfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GemmeEquipItem")]
	public class GM_GemmeEquipItem : global::ProtoBuf.IExtensible
	{
		public GM_GemmeEquipItem() {}
		
		private long _gmid;
		/// <summary>
		/// gmid has the same long width as equipgmid in the insert and demount requests.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _roleid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		/// <summary>
		/// Each GM_GemmeItem is written as its own tag 3 sub-message in list order, and reading
		/// appends them back in that order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GemmeItem> _item = new global::System.Collections.Generic.List<GM_GemmeItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GemmeItem> item
		{
			get { return _item; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
