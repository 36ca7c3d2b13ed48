/*
 * Describes one activity for protobuf-net: four required fields (id, name, description, state), an
 * optional reward text, icon and guid, and a repeated list of GM_DayObject entries. GM_ActiveList
 * carries these in its activeDatas list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_Active")]
	public class GM_Active : IExtensible
	{
		private readonly List<GM_DayObject> _objectData = new List<GM_DayObject>();
		private int _activeID;
		/// <summary>
		/// Unlike the optional strings, the required name and description have no initializer and
		/// start as null until set.
		/// </summary>
		private string _activeName;
		private string _activeDes;
		private int _activeState;
		/// <summary>
		/// The optional strings start as "" to match their DefaultValue, so an unset value and an
		/// empty one serialize the same way: not at all.
		/// </summary>
		private string _activeReward = "";
		private string _icon = "";
		private int _guid = default(int);
		[ProtoMember(1, IsRequired = true, Name="activeID", DataFormat = DataFormat.TwosComplement)]
		public int activeID
		{
			get { return this._activeID; }
			set { this._activeID = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="activeName", DataFormat = DataFormat.Default)]
		public string activeName
		{
			get { return this._activeName; }
			set { this._activeName = value; }
		}

		[ProtoMember(3, IsRequired = true, Name="activeDes", DataFormat = DataFormat.Default)]
		public string activeDes
		{
			get { return this._activeDes; }
			set { this._activeDes = value; }
		}

		[ProtoMember(4, IsRequired = true, Name="activeState", DataFormat = DataFormat.TwosComplement)]
		public int activeState
		{
			get { return this._activeState; }
			set { this._activeState = value; }
		}

		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name="activeReward", DataFormat = DataFormat.Default)]
		public string activeReward
		{
			get { return this._activeReward; }
			set { this._activeReward = value; }
		}
		/// <summary>
		/// Items are appended one by one under tag 6 on read. When merging into a reused instance,
		/// existing entries are kept.
		/// </summary>
		[ProtoMember(6, Name="objectData", DataFormat = DataFormat.Default)]
		public List<GM_DayObject> objectData
		{
			get { return this._objectData; }
		}

		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name="icon", DataFormat = DataFormat.Default)]
		public string icon
		{
			get { return this._icon; }
			set { this._icon = value; }
		}

		/// <summary>
		/// With a default of 0, a guid of 0 is left out of the stream and reads back as 0.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name="guid", DataFormat = DataFormat.TwosComplement)]
		public int guid
		{
			get { return this._guid; }
			set { this._guid = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
