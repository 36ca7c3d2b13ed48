/*
 * Carries an int result under tag 1 and one nested GM_WishSeedRefreshState under tag 2 as a
 * protocol buffer message. Both members are marked required, so protobuf-net writes them even when
 * the result is zero. Fields with tags this class does not declare are kept in the extension
 * object and written back out.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_BuyMaxSeed_Return")]
	public class GM_BuyMaxSeed_Return : global::ProtoBuf.IExtensible
	{
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private GM_WishSeedRefreshState _m_WishSeedRefreshState = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WishSeedRefreshState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_WishSeedRefreshState m_WishSeedRefreshState
		{
			get { return _m_WishSeedRefreshState; }
			set { _m_WishSeedRefreshState = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
