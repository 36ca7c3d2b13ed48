/*
 * Serializes four required integers as fields 1 to 4, each written even when zero. The field list
 * is fixed: adding a member needs a new unused field number, because reusing one clashes with
 * older data. The extension slot keeps fields this class does not declare.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_WonderfulStateNotify2")]
	public class GM_WonderfulStateNotify2 : global::ProtoBuf.IExtensible
    {
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		private int _m_projectid;
		/// <summary>
		/// Required here, though an int with the same name in DB_WonderfulHero is optional and
		/// omitted at zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_projectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_projectid
		{
			get { return _m_projectid; }
			set { _m_projectid = value; }
		}
		private int _m_gear;
		/// <summary>
		/// Field 3, a plain int varint with no range checked in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_gear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_gear
		{
			get { return _m_gear; }
			set { _m_gear = value; }
		}
		private int _m_state;
		/// <summary>
		/// Field 4 is the last declared number; unknown higher numbers land in the extension
		/// object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// Lazily created holder for unmapped fields, kept across read and write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
