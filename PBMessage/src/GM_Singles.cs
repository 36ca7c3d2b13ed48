/*
 * Identifies one piece of equipment by its int id and long gmid, with an optional durability
 * value. GM_SingleList holds a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_Singles")]
	public class GM_Singles : IExtensible
	{
		private int _equipId;
		private long _gmid;
		private int _durability = default(int);
		[ProtoMember(1, IsRequired = true, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		public int equipId
		{
			get { return this._equipId; }
			set { this._equipId = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return this._gmid; }
			set { this._gmid = value; }
		}

		/// <summary>
		/// With a default of 0, a durability of 0 is left off the wire and comes back as 0. After
		/// reading, a zero value and a missing one cannot be told apart.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name="durability", DataFormat = DataFormat.TwosComplement)]
		public int durability
		{
			get { return this._durability; }
			set { this._durability = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
