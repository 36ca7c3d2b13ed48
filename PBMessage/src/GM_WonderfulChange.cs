/*
 * Serializes two required integers. Both are written on every serialize, even when zero. The
 * extension slot keeps any extra fields that arrive.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_WonderfulChange")]
	public class GM_WonderfulChange : global::ProtoBuf.IExtensible
    {
		private int _m_change;
		/// <summary>
		/// Field 1 is a plain int with no range checked here; a negative value costs ten bytes as a
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_change
		{
			get { return _m_change; }
			set { _m_change = value; }
		}
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		/// <summary>
		/// Lazily created store for unmapped fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
