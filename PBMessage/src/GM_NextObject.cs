/*
 * Pairs a required object id with a required count, and GM_AchieveResult carries a list of these
 * as its objects field. Its tags and types match GM_DayObject, so the two encode alike on the
 * wire.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_NextObject")]
	public class GM_NextObject : IExtensible
	{
		private int _objectId;
		private int _objectNum;
		[ProtoMember(1, IsRequired = true, Name="objectId", DataFormat = DataFormat.TwosComplement)]
		public int objectId
		{
			get { return this._objectId; }
			set { this._objectId = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="objectNum", DataFormat = DataFormat.TwosComplement)]
		public int objectNum
		{
			get { return this._objectNum; }
			set { this._objectNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
