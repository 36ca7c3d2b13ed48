/*
 * Pairs a required role id with a repeated list of GM_EquipInfo records for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_SecondDurabilityReturn")]
	public class GM_SecondDurabilityReturn : IExtensible
	{
		private int _roleId;
		private readonly List<GM_EquipInfo> _durability = new List<GM_EquipInfo>();
		[ProtoMember(1, IsRequired = true, Name="roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return this._roleId; }
			set { this._roleId = value; }
		}
		/// <summary>
		/// Each GM_EquipInfo is its own tag 2 sub-message, so an empty list writes only the roleId.
		/// </summary>
		[ProtoMember(2, Name="durability", DataFormat = DataFormat.Default)]
		public List<GM_EquipInfo> durability
		{
			get { return this._durability; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
