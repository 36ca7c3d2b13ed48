/*
 * Request made of five required identifiers and an optional flag, serialized by protobuf-net;
 * GM_UseSealPropRequest carries a list of these. m_PartnerID and m_GMID are 64-bit, while the
 * other identifiers are 32-bit, so both ends must agree on these widths for fields 3 and 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseRequest")]
	public class GM_UseRequest : global::ProtoBuf.IExtensible
	{
		public GM_UseRequest() {}
		
		/// <summary>
		/// Required fields are written every time, so even a role ID of 0 appears on the wire and
		/// costs two bytes: one for the tag and one for the value.
		/// </summary>
		private int _m_RoleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleID
		{
			get { return _m_RoleID; }
			set { _m_RoleID = value; }
		}
		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		/// <summary>
		/// Encoded as a 64-bit varint. A value of 300 takes two bytes, while any negative value
		/// takes ten.
		/// </summary>
		private long _m_PartnerID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_PartnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_PartnerID
		{
			get { return _m_PartnerID; }
			set { _m_PartnerID = value; }
		}
		private int _m_Grid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Grid
		{
			get { return _m_Grid; }
			set { _m_Grid = value; }
		}
		private long _m_GMID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_GMID
		{
			get { return _m_GMID; }
			set { _m_GMID = value; }
		}
		/// <summary>
		/// A flag of 0 is omitted, and a reader missing field 6 keeps 0, so 0 is the effective
		/// default.
		/// </summary>
		private int _flag;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
