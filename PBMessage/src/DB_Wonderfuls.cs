/*
 * Serializes one entry of DB_WonderfulReturn.datas as four required fields, three ints and a long.
 * Each is written on every serialize even at zero, unlike the optional fields in DB_WonderfulHero
 * and DB_WonderfulSign. The extension slot keeps unmapped fields.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_Wonderfuls")]
	public class DB_Wonderfuls : global::ProtoBuf.IExtensible
    {
		private int _m_WonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WonderfulId
		{
			get { return _m_WonderfulId; }
			set { _m_WonderfulId = value; }
		}
		private int _m_state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// An int with no range enforced here; negative values encode as ten-byte varints.
		/// </summary>
		private int _m_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}
		private long _m_gmid;
		/// <summary>
		/// Required 64-bit field, encoded as a plain varint like the optional field 5 in
		/// DB_WonderfulHero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_gmid
		{
			get { return _m_gmid; }
			set { _m_gmid = value; }
		}
		/// <summary>
		/// Per-instance unknown-field storage, allocated lazily by protobuf-net.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
