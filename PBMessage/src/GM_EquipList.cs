/*
 * Carries a required repair spend and a repeated list of int equipment ids for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_EquipList")]
	public class GM_EquipList : IExtensible
	{
		private readonly List<int> _equipId = new List<int>();
		private int _repairSpend;
		[ProtoMember(1, IsRequired = true, Name="repairSpend", DataFormat = DataFormat.TwosComplement)]
		public int repairSpend
		{
			get { return this._repairSpend; }
			set { this._repairSpend = value; }
		}
		/// <summary>
		/// The list is not packed, so each id is written with its own tag 2 header; five ids give
		/// five tagged varints.
		/// </summary>
		[ProtoMember(2, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public List<int> equipId
		{
			get { return this._equipId; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
