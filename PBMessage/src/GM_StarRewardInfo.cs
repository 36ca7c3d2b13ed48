/*
 * A pair of required signed integers, rewardID and rewardNum, that forms the element type of
 * GM_StarReward.info. Both are written on every serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_StarRewardInfo")]
	public class GM_StarRewardInfo : global::ProtoBuf.IExtensible
	{
		public GM_StarRewardInfo() {}
		
		private int _rewardID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rewardID
		{
			get { return _rewardID; }
			set { _rewardID = value; }
		}
		private int _rewardNum;
		/// <summary>
		/// A rewardNum of 5 encodes as 0x10 0x05. A negative rewardNum would take ten bytes after
		/// the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rewardNum
		{
			get { return _rewardNum; }
			set { _rewardNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
