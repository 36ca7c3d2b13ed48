/*
 * Pairs an object id with a count, both required, and GM_RelicsRewardData holds a list of these.
 * On the wire it has the same layout as GM_DayObject and GM_NextObject: two int varints under tags
 * 1 and 2.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_RelicsReward")]
	public class GM_RelicsReward : IExtensible
	{
		private int _objectid;
		private int _objectcount;
		[ProtoMember(1, IsRequired = true, Name="objectid", DataFormat = DataFormat.TwosComplement)]
		public int objectid
		{
			get { return this._objectid; }
			set { this._objectid = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="objectcount", DataFormat = DataFormat.TwosComplement)]
		public int objectcount
		{
			get { return this._objectcount; }
			set { this._objectcount = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
