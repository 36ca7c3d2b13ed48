/*
 * Request naming one wish pond by a single required int under tag 1, written even when zero.
 * Unknown fields read from the wire are kept in the extension object so they survive a re-write.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_SpeedUp_Request")]
	public class GM_SpeedUp_Request : global::ProtoBuf.IExtensible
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
