/*
 * Query message with three required fields under tags 1 to 3: int ownerid, 64-bit gmid and int
 * type. All three are always written. gmid is a long while ownerid is an int, so copying a gmid
 * into an int field elsewhere needs an explicit cast and can lose range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_QueryExDressable")]
	public class GM_QueryExDressable : global::ProtoBuf.IExtensible
	{
		public GM_QueryExDressable() {}
		
		private int _ownerid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ownerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ownerid
		{
			get { return _ownerid; }
			set { _ownerid = value; }
		}
		private long _gmid;
		/// <summary>
		/// As a 64-bit varint, a gmid of 2^35 or above takes six or more bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
