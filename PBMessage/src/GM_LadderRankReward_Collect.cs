/*
 * Sends an unsigned m_Count alongside a repeated list of LadderRankReward entries as a
 * protobuf-net message; m_Count is required and always written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LadderRankReward_Collect")]
	public class GM_LadderRankReward_Collect : global::ProtoBuf.IExtensible
	{
		public GM_LadderRankReward_Collect() {}
		
		private uint _m_Count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		/// <summary>
		/// Getter-only, so protobuf-net appends decoded rewards here; m_Count is set independently
		/// and is not updated when entries are added or removed.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LadderRankReward> _m_Reward = new global::System.Collections.Generic.List<LadderRankReward>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LadderRankReward> m_Reward
		{
			get { return _m_Reward; }
		}
		/// <summary>
		/// Holds unknown fields across a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
