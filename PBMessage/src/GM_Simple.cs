/*
 * Describes one gift bag: a required id and name plus a list of GM_DayObject items. GM_Detail
 * holds a list of these.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_Simple")]
	public class GM_Simple : IExtensible
	{
		private readonly List<GM_DayObject> _objlist = new List<GM_DayObject>();
		private int _giftbagid;
		/// <summary>
		/// With no initializer, the name is null until set.
		/// </summary>
		private string _giftbagname;
		[ProtoMember(1, IsRequired = true, Name="giftbagid", DataFormat = DataFormat.TwosComplement)]
		public int giftbagid
		{
			get { return this._giftbagid; }
			set { this._giftbagid = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="giftbagname", DataFormat = DataFormat.Default)]
		public string giftbagname
		{
			get { return this._giftbagname; }
			set { this._giftbagname = value; }
		}
		/// <summary>
		/// Items are appended in stream order, and an empty list adds no bytes.
		/// </summary>
		[ProtoMember(3, Name="objlist", DataFormat = DataFormat.Default)]
		public List<GM_DayObject> objlist
		{
			get { return this._objlist; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
