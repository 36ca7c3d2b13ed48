/*
 * Describes one reward of a GM_WonderfulData entry: a required state and gear, a repeated list of
 * GM_WonderfulObj items, and five optional fields for two parameters, a time text, a down time and
 * a gift bag id. Optional members are skipped on the wire when they equal their default of zero or
 * an empty string. Readers therefore see the same value whether the peer sent that default or sent
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulReward")]
	public class GM_WonderfulReward : global::ProtoBuf.IExtensible
	{
		
		private int _m_state;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// Tag 3 is declared before tag 2. The tag number, not the order in the class, sets wire
		/// identity, so this member can move but its number cannot change.
		/// </summary>
		private readonly List<GM_WonderfulObj> _m_obj = new List<GM_WonderfulObj>();
		[global::ProtoBuf.ProtoMember(3, Name = @"m_obj", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_WonderfulObj> m_obj
		{
			get { return _m_obj; }
		}
		private int _m_gear;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_gear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_gear
		{
			get { return _m_gear; }
			set { _m_gear = value; }
		}
		private int _m_para1 = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_para1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_para1
		{
			get { return _m_para1; }
			set { _m_para1 = value; }
		}
		private int _m_para2 = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_para2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_para2
		{
			get { return _m_para2; }
			set { _m_para2 = value; }
		}
		/// <summary>
		/// Starts empty to match its DefaultValue, so an unset time is neither written nor null
		/// after reading.
		/// </summary>
		private string _m_WonderfulTime = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_WonderfulTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string m_WonderfulTime
		{
			get { return _m_WonderfulTime; }
			set { _m_WonderfulTime = value; }
		}
		private int _m_downTime = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_downTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_downTime
		{
			get { return _m_downTime; }
			set { _m_downTime = value; }
		}
		private int _m_giftbagId = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_giftbagId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_giftbagId
		{
			get { return _m_giftbagId; }
			set { _m_giftbagId = value; }
		}
		/// <summary>
		/// Unknown tags read from the wire land here and are written back out, so fields this class
		/// lacks survive a read and re-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
