/*
 * Serializes three required integers as fields 1 to 3. All three are written every time, even at
 * zero, so a receiver always gets a value for each. The extension slot keeps any fields this class
 * does not name.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_WonderfulStateNotify")]
	public class GM_WonderfulStateNotify : global::ProtoBuf.IExtensible
    {
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		private int _m_param;
		/// <summary>
		/// Unlike m_param in GM_WonderfulResult, this field is required and always present on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_param
		{
			get { return _m_param; }
			set { _m_param = value; }
		}
		private int _m_state;
		/// <summary>
		/// Field 3; the code places no limit on its values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// Unknown-field storage, created on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
