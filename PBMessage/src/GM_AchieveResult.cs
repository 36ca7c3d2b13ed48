/*
 * Carries a result message through protobuf-net: a required int result code, an optional state,
 * two optional text fields, an optional reward count, and two repeated lists of item entries
 * (GM_DayObject and GM_NextObject). Each property is bound to a fixed wire tag by its ProtoMember
 * number, so the tags, not the declaration order, set the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_AchieveResult")]
	public class GM_AchieveResult : IExtensible
	{
		/// <summary>
		/// The list is get-only and readonly, so deserialization appends into this instance. An
		/// empty list writes no tag 5 entries at all.
		/// </summary>
		private readonly List<GM_DayObject> _achieveObject = new List<GM_DayObject>();
		private readonly List<GM_NextObject> _objects = new List<GM_NextObject>();
		private int _m_result;
		private int _m_state = default(int);
		private string _m_describe = "";
		private string _m_activedes = "";
		private int _m_rewardcount = default(int);
		/// <summary>
		/// Because the field is required, it is written even when it is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="m_result", DataFormat = DataFormat.TwosComplement)]
		public int m_result
		{
			get { return this._m_result; }
			set { this._m_result = value; }
		}

		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name="m_state", DataFormat = DataFormat.TwosComplement)]
		public int m_state
		{
			get { return this._m_state; }
			set { this._m_state = value; }
		}

		/// <summary>
		/// The default matches the initializer, so an empty string is skipped on write and an
		/// absent field reads back as an empty string.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name="m_describe", DataFormat = DataFormat.Default)]
		public string m_describe
		{
			get { return this._m_describe; }
			set { this._m_describe = value; }
		}

		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name="m_activedes", DataFormat = DataFormat.Default)]
		public string m_activedes
		{
			get { return this._m_activedes; }
			set { this._m_activedes = value; }
		}
		[ProtoMember(5, Name="achieveObject", DataFormat = DataFormat.Default)]
		public List<GM_DayObject> achieveObject
		{
			get { return this._achieveObject; }
		}
		[ProtoMember(6, Name="objects", DataFormat = DataFormat.Default)]
		public List<GM_NextObject> objects
		{
			get { return this._objects; }
		}

		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name="m_rewardcount", DataFormat = DataFormat.TwosComplement)]
		public int m_rewardcount
		{
			get { return this._m_rewardcount; }
			set { this._m_rewardcount = value; }
		}

		private IExtension extensionObject;

		/// <summary>
		/// Keeps fields with unknown tags from the stream so they are written out again. The holder
		/// is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
