/*
 * Reports the state of one activity by its id, with both fields required.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_NotifyDayReward")]
	public class GM_NotifyDayReward : IExtensible
	{
		private int _activeID;
		private int _activeState;
		[ProtoMember(1, IsRequired = true, Name="activeID", DataFormat = DataFormat.TwosComplement)]
		public int activeID
		{
			get { return this._activeID; }
			set { this._activeID = value; }
		}

		/// <summary>
		/// Because it is required, a state of 0 is still written under tag 2 rather than omitted.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="activeState", DataFormat = DataFormat.TwosComplement)]
		public int activeState
		{
			get { return this._activeState; }
			set { this._activeState = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
