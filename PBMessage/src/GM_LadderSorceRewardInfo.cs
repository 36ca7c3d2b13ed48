/*
 * Pairs a rewardid with a rewardflag as two required unsigned fields, and serves as the element
 * type of GM_LadderSorceRewardInfo_Return.m_RewardInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LadderSorceRewardInfo")]
	public class GM_LadderSorceRewardInfo : global::ProtoBuf.IExtensible
	{
		public GM_LadderSorceRewardInfo() {}
		
		private uint _rewardid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rewardid
		{
			get { return _rewardid; }
			set { _rewardid = value; }
		}
		/// <summary>
		/// rewardflag is a full uint, not a bool, so values other than 0 and 1 pass through as
		/// sent; flag 1 on id 5 encodes as 08 05 10 01.
		/// </summary>
		private uint _rewardflag;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewardflag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rewardflag
		{
			get { return _rewardflag; }
			set { _rewardflag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
