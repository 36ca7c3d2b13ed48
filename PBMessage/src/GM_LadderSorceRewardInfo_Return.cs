/*
 * Returns socre and m_Count as required unsigned fields plus a repeated list of
 * GM_LadderSorceRewardInfo entries in one protobuf-net message; the two scalars are always
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LadderSorceRewardInfo_Return")]
	public class GM_LadderSorceRewardInfo_Return : global::ProtoBuf.IExtensible
	{
		public GM_LadderSorceRewardInfo_Return() {}
		
		private uint _socre;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"socre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint socre
		{
			get { return _socre; }
			set { _socre = value; }
		}
		/// <summary>
		/// Set separately from the list and not tied to m_RewardInfo.Count.
		/// </summary>
		private uint _m_Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		/// <summary>
		/// Each entry is sent under key 0x1A (field 3, wire type 2) with its length, so an entry
		/// holding small rewardid and rewardflag values takes 4 body bytes plus 2 bytes of key and
		/// length.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_LadderSorceRewardInfo> _m_RewardInfo = new global::System.Collections.Generic.List<GM_LadderSorceRewardInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"m_RewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_LadderSorceRewardInfo> m_RewardInfo
		{
			get { return _m_RewardInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
