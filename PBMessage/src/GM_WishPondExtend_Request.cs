/*
 * Request with one required int naming a wish pond under tag 1. It has the same shape as
 * GM_SpeedUp_Request; the contract name that sets them apart does not appear on the wire.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondExtend_Request")]
	public class GM_WishPondExtend_Request : global::ProtoBuf.IExtensible
	{
		
		private int _m_WishPondId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishPondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WishPondId
		{
			get { return _m_WishPondId; }
			set { _m_WishPondId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
