/*
 * Pairs a required string, m_State, with two required unsigned integers, m_fbtypeid and m_level,
 * in a protobuf-net message. All three fields are numbered in declaration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_StarState")]
	public class GM_StarState : global::ProtoBuf.IExtensible
	{
		public GM_StarState() {}
		
		private string _m_State;
		/// <summary>
		/// Strings are written as UTF-8 bytes behind a length prefix under key 0x0A, so "ab"
		/// becomes 0x0A 0x02 0x61 0x62.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_State", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_State
		{
			get { return _m_State; }
			set { _m_State = value; }
		}
		private uint _m_fbtypeid;
		/// <summary>
		/// Unsigned values use plain varint encoding, so they never take the ten-byte form of a
		/// negative int. The largest uint, 4294967295, takes five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_fbtypeid
		{
			get { return _m_fbtypeid; }
			set { _m_fbtypeid = value; }
		}
		private uint _m_level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_level
		{
			get { return _m_level; }
			set { _m_level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
