/*
 * Describes one piece of equipment by its long gmid and int id, with optional repair money and
 * durability. GM_SecondDurabilityReturn sends a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_EquipInfo")]
	public class GM_EquipInfo : IExtensible
	{
		private long _equipGmid;
		private int _repairMoney = default(int);
		private int _Durability = default(int);
		private int _equipId;
		/// <summary>
		/// The tags run 1, 3, 4, 5, and tag 2 is not mapped. A tag 2 value in the stream therefore
		/// lands in the extension object rather than in a property.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="equipGmid", DataFormat = DataFormat.TwosComplement)]
		public long equipGmid
		{
			get { return this._equipGmid; }
			set { this._equipGmid = value; }
		}

		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name="repairMoney", DataFormat = DataFormat.TwosComplement)]
		public int repairMoney
		{
			get { return this._repairMoney; }
			set { this._repairMoney = value; }
		}

		/// <summary>
		/// Both optional ints default to 0, and a value of 0 is omitted on write. After reading, a
		/// 0 cannot be told apart from a missing value.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name="Durability", DataFormat = DataFormat.TwosComplement)]
		public int Durability
		{
			get { return this._Durability; }
			set { this._Durability = value; }
		}

		[ProtoMember(5, IsRequired = true, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return this._equipId; }
			set { this._equipId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
