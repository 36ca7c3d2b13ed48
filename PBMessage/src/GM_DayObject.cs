/*
 * Pairs an object id with a quantity, both required ints, as the item entry used in the lists of
 * GM_AchieveResult, GM_Active and GM_Simple.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_DayObject")]
	public class GM_DayObject : IExtensible
	{
		private int _objectID;
		private int _objectNum;
		/// <summary>
		/// TwosComplement is a plain varint, so a negative id costs ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="objectID", DataFormat = DataFormat.TwosComplement)]
		public int objectID
		{
			get { return this._objectID; }
			set { this._objectID = value; }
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
