/*
 * Carries three required ints (spend, current, max) and a repeated list of GM_EquipIds entries for
 * protobuf-net. The class neither derives nor checks any relation between these values; the sender
 * sets each one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_TotalDur")]
	public class GM_TotalDur : IExtensible
	{
		private int _spend;
		private int _current;
		private int _max;
		private readonly List<GM_EquipIds> _equipIds = new List<GM_EquipIds>();
		[ProtoMember(1, IsRequired = true, Name="spend", DataFormat = DataFormat.TwosComplement)]
		public int spend
		{
			get { return this._spend; }
			set { this._spend = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="current", DataFormat = DataFormat.TwosComplement)]
		public int current
		{
			get { return this._current; }
			set { this._current = value; }
		}

		[ProtoMember(3, IsRequired = true, Name="max", DataFormat = DataFormat.TwosComplement)]
		public int max
		{
			get { return this._max; }
			set { this._max = value; }
		}
		/// <summary>
		/// Each GM_EquipIds entry carries its own optional current value, separate from the
		/// required current under tag 2.
		/// </summary>
		[ProtoMember(4, Name="equipIds", DataFormat = DataFormat.Default)]
		public List<GM_EquipIds> equipIds
		{
			get { return this._equipIds; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
