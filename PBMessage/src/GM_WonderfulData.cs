/*
 * Describes one wonderful entry: its id, a required description string and a repeated list of
 * GM_WonderfulReward entries. Each reward carries its own state, gear, objects and timing fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulData")]
	public class GM_WonderfulData : global::ProtoBuf.IExtensible
	{
		
		private int _m_WonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WonderfulId
		{
			get { return _m_WonderfulId; }
			set { _m_WonderfulId = value; }
		}
		/// <summary>
		/// Has no initializer, so a new instance holds null here until a value is assigned or read
		/// from the wire.
		/// </summary>
		private string _m_WonderfulDes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WonderfulDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_WonderfulDes
		{
			get { return _m_WonderfulDes; }
			set { _m_WonderfulDes = value; }
		}
		/// <summary>
		/// Each reward is written as its own tag 3 field in list order, and decoding appends to
		/// this list.
		/// </summary>
		private readonly List<GM_WonderfulReward> _m_reward = new List<GM_WonderfulReward>();
		[global::ProtoBuf.ProtoMember(3, Name = @"m_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_WonderfulReward> m_reward
		{
			get { return _m_reward; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
