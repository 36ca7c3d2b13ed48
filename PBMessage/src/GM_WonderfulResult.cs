/*
 * Serializes two required integers and one optional integer. The optional field 3 is left out of
 * the output while it is zero, so a reader cannot tell an explicit zero from an absent value.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_WonderfulResult")]
	public class GM_WonderfulResult : global::ProtoBuf.IExtensible
    {
		private int _m_result;
		/// <summary>
		/// Required field 1, written even at 0; no range is checked in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		private int _m_param = default(int);
		/// <summary>
		/// Optional with DefaultValue zero. For example, 0 writes nothing, while 7 writes tag 0x18
		/// then 0x07.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_param
		{
			get { return _m_param; }
			set { _m_param = value; }
		}
		/// <summary>
		/// Stores unknown fields for round-tripping.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
