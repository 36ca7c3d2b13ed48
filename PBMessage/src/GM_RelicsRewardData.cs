/*
 * Carries a required result code, a required floors value and a repeated list of GM_RelicsReward
 * entries for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_RelicsRewardData")]
	public class GM_RelicsRewardData : IExtensible
	{
		private int _result;
		private int _floors;
		private readonly List<GM_RelicsReward> _rewarddata = new List<GM_RelicsReward>();
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="floors", DataFormat = DataFormat.TwosComplement)]
		public int floors
		{
			get { return this._floors; }
			set { this._floors = value; }
		}
		/// <summary>
		/// Because the list is get-only, deserialization adds to it. Merging into an existing
		/// instance keeps the entries already there and appends the new ones.
		/// </summary>
		[ProtoMember(3, Name="rewarddata", DataFormat = DataFormat.Default)]
		public List<GM_RelicsReward> rewarddata
		{
			get { return this._rewarddata; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
