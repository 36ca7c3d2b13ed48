/*
 * Request message naming an item by the long equipgmid and a slot by the int holeid, both required
 * on tags 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GemmeDemount_Request")]
	public class GM_GemmeDemount_Request : global::ProtoBuf.IExtensible
	{
		public GM_GemmeDemount_Request() {}
		
		private long _equipgmid;
		/// <summary>
		/// equipgmid is a long, so ids beyond the int range fit. As a TwosComplement varint, a
		/// value such as 300 takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private int _holeid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"holeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int holeid
		{
			get { return _holeid; }
			set { _holeid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
