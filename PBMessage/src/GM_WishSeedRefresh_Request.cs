/*
 * Request carrying one required int seed type under tag 1, the same tag and type
 * GM_WishSeedRefreshState uses for its seed type; it is written even when zero.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishSeedRefresh_Request")]
	public class GM_WishSeedRefresh_Request : global::ProtoBuf.IExtensible
	{
		
		private int _m_WishSeedType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishSeedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WishSeedType
		{
			get { return _m_WishSeedType; }
			set { _m_WishSeedType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
