/*
 * Holds the detail for one activity id: an optional text and a repeated list of GM_Simple gift-bag
 * entries. Each GM_Simple carries its own list of GM_DayObject items, which gives a two-level
 * nested message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_Detail")]
	public class GM_Detail : IExtensible
	{
		private readonly List<GM_Simple> _giftbaglist = new List<GM_Simple>();
		private int _activeID;
		private string _detail_str = "";
		[ProtoMember(1, IsRequired = true, Name="activeID", DataFormat = DataFormat.TwosComplement)]
		public int activeID
		{
			get { return this._activeID; }
			set { this._activeID = value; }
		}

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name="detail_str", DataFormat = DataFormat.Default)]
		public string detail_str
		{
			get { return this._detail_str; }
			set { this._detail_str = value; }
		}
		/// <summary>
		/// Each GM_Simple is written as its own length-delimited record under tag 3, and the order
		/// of the list is kept.
		/// </summary>
		[ProtoMember(3, Name="giftbaglist", DataFormat = DataFormat.Default)]
		public List<GM_Simple> giftbaglist
		{
			get { return this._giftbaglist; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
