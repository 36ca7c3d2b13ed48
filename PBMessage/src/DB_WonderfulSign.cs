/*
 * Serializes a record keyed by a required integer in field 1, with optional fields 2 to 5: three
 * ints and a long. Each optional field is dropped from the output while it equals zero. A reader
 * treats a missing field as zero because the backing fields start at default(int) or
 * default(long).
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_WonderfulSign")]
	public class DB_WonderfulSign : global::ProtoBuf.IExtensible
    {
		private int _m_roleid;
		/// <summary>
		/// Always written, so a message always carries field 1 even when the value is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		private int _m_currentsign = default(int);
		/// <summary>
		/// Optional. For example, 0 produces no bytes, while 3 produces tag byte 0x10 followed by
		/// 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_currentsign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_currentsign
		{
			get { return _m_currentsign; }
			set { _m_currentsign = value; }
		}
		private int _m_signstate = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_signstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_signstate
		{
			get { return _m_signstate; }
			set { _m_signstate = value; }
		}
		private int _m_month = default(int);
		/// <summary>
		/// The code puts no range on this value; any int is accepted and stored as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_month
		{
			get { return _m_month; }
			set { _m_month = value; }
		}
		private long _m_gmid = default(long);
		/// <summary>
		/// A long in TwosComplement, the same encoding used for field 5 of DB_WonderfulHero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long m_gmid
		{
			get { return _m_gmid; }
			set { _m_gmid = value; }
		}
		/// <summary>
		/// Unknown-field store, filled only when the incoming data contains field numbers this
		/// class does not map.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
