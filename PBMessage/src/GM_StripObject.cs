/*
 * Sends a required signed m_Place as field 1 and a required 64-bit m_GMID as field 2.
 * GM_StripObjectResult also has an m_GMID, but there it is field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_StripObject")]
	public class GM_StripObject : global::ProtoBuf.IExtensible
	{
		public GM_StripObject() {}
		
		private int _m_Place;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Place
		{
			get { return _m_Place; }
			set { _m_Place = value; }
		}
		private long _m_GMID;
		/// <summary>
		/// m_GMID is a long written as a varint, so the full 64-bit range round-trips. Negative
		/// values take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_GMID
		{
			get { return _m_GMID; }
			set { _m_GMID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
