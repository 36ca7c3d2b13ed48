/*
 * Serializes two required integers, fields 1 and 2, both written even when zero. The extension
 * slot preserves fields this class does not declare.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_WonderfulAchieve")]
	public class GM_WonderfulAchieve : global::ProtoBuf.IExtensible
    {
		private int _m_WonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WonderfulId
		{
			get { return _m_WonderfulId; }
			set { _m_WonderfulId = value; }
		}
		private int _m_giftbagId;
		/// <summary>
		/// The second required int. Field numbers, not property names, identify it on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_giftbagId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_giftbagId
		{
			get { return _m_giftbagId; }
			set { _m_giftbagId = value; }
		}
		/// <summary>
		/// Holds unknown fields so a re-serialize keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
