/*
 * Pairs a wish seed type with a refresh position, both required ints under tags 1 and 2. It is
 * sent singly inside GM_BuyMaxSeed_Return and as a repeated list inside GM_WishSeedRefresh_Return.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishSeedRefreshState")]
	public class GM_WishSeedRefreshState : global::ProtoBuf.IExtensible
	{
		
		private int _m_WishSeedType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishSeedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WishSeedType
		{
			get { return _m_WishSeedType; }
			set { _m_WishSeedType = value; }
		}
		/// <summary>
		/// Being required, a zero position is still written on the wire.
		/// </summary>
		private int _m_RefreshPos;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_RefreshPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RefreshPos
		{
			get { return _m_RefreshPos; }
			set { _m_RefreshPos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
