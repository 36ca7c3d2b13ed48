/*
 * Reply with a required int result under tag 1 and a repeated list of GM_WishSeedRefreshState
 * entries under tag 2. When the list is empty, nothing is written for tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishSeedRefresh_Return")]
	public class GM_WishSeedRefresh_Return : global::ProtoBuf.IExtensible
	{
		
		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		/// <summary>
		/// Readonly, so callers fill it with Add rather than assigning a new list, and decoding
		/// appends to whatever it already holds.
		/// </summary>
		private readonly List<GM_WishSeedRefreshState> _m_WishSeedRefreshState = new List<GM_WishSeedRefreshState>();
		[global::ProtoBuf.ProtoMember(2, Name = @"m_WishSeedRefreshState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_WishSeedRefreshState> m_WishSeedRefreshState
		{
			get { return _m_WishSeedRefreshState; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
