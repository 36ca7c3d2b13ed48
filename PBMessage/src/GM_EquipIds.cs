/*
 * Pairs a required equipment id with an optional current value. GM_TotalDur holds a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_EquipIds")]
	public class GM_EquipIds : IExtensible
	{
		private int _equipId;
		private int _current = default(int);
		[ProtoMember(1, IsRequired = true, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return this._equipId; }
			set { this._equipId = value; }
		}

		/// <summary>
		/// An unset current and a current of 0 look the same on the wire: tag 2 is left out and
		/// reads back as 0.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name="current", DataFormat = DataFormat.TwosComplement)]
		public int current
		{
			get { return this._current; }
			set { this._current = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
