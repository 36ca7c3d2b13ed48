/*
 * Describes one treasure entry with seven required signed integers and a repeated list of 64-bit
 * m_position values. Field numbers follow declaration order, so m_position sits as field 6,
 * between m_state and m_begin_time. All seven scalars are always written, and m_position adds
 * bytes only when the list has entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TreasureData")]
	public class GM_TreasureData : global::ProtoBuf.IExtensible
	{
		public GM_TreasureData() {}
		
		private int _m_treasureid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_treasureid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_treasureid
		{
			get { return _m_treasureid; }
			set { _m_treasureid = value; }
		}
		private int _m_player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_player_id
		{
			get { return _m_player_id; }
			set { _m_player_id = value; }
		}
		private int _m_type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_type
		{
			get { return _m_type; }
			set { _m_type = value; }
		}
		private int _m_level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_level
		{
			get { return _m_level; }
			set { _m_level = value; }
		}
		private int _m_state;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// The list is not packed, so each long gets its own key 0x30: positions 10 and 20 encode
		/// as 0x30 0x0A 0x30 0x14. The list has no setter, so decoding adds values to this existing
		/// instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _m_position = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(6, Name=@"m_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> m_position
		{
			get { return _m_position; }
		}
		private int _m_begin_time;
		/// <summary>
		/// m_begin_time is field 7 (key 0x38) and m_uplevel_time is field 8 (key 0x40). Both are
		/// 32-bit signed ints, unlike the long m_position entries, so neither can hold a value
		/// above 2147483647.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_begin_time
		{
			get { return _m_begin_time; }
			set { _m_begin_time = value; }
		}
		private int _m_uplevel_time;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_uplevel_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_uplevel_time
		{
			get { return _m_uplevel_time; }
			set { _m_uplevel_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
