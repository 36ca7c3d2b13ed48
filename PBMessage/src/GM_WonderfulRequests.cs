/*
 * Request holding one required wonderful id under tag 1, the same tag and type GM_WonderfulData
 * and GM_WonderfulData2 use for their id. Unknown fields read from the wire are kept for
 * re-writing.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulRequests")]
	public class GM_WonderfulRequests : global::ProtoBuf.IExtensible
	{
		
		private int _m_WonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WonderfulId
		{
			get { return _m_WonderfulId; }
			set { _m_WonderfulId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
