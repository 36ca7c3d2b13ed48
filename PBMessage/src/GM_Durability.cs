/*
 * Carries durability data for one piece of equipment: an int equipId, a long gmid, the current
 * durability and a repair spend, all of them required. GM_SingleReturn sends a list of these.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_Durability")]
	public class GM_Durability : IExtensible
	{
		private int _equipId;
		private long _gmid;
		private int _currentDurability;
		private int _repairSpend;
		[ProtoMember(1, IsRequired = true, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return this._equipId; }
			set { this._equipId = value; }
		}

		/// <summary>
		/// This is a long with TwosComplement, so the full 64-bit range round-trips.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return this._gmid; }
			set { this._gmid = value; }
		}

		[ProtoMember(3, IsRequired = true, Name="currentDurability", DataFormat = DataFormat.TwosComplement)]
		public int currentDurability
		{
			get { return this._currentDurability; }
			set { this._currentDurability = value; }
		}

		/// <summary>
		/// Because it is required, it is written even when zero, unlike the optional durability in
		/// GM_Singles.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name="repairSpend", DataFormat = DataFormat.TwosComplement)]
		public int repairSpend
		{
			get { return this._repairSpend; }
			set { this._repairSpend = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
