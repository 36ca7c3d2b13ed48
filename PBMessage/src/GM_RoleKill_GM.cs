/*
 * Carries two required ints, m_RoleId on tag 1 and m_Kills on tag 2, as a protobuf-net message,
 * with a pass-through store for unknown fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleKill_GM")]
	public class GM_RoleKill_GM : global::ProtoBuf.IExtensible
	{
		public GM_RoleKill_GM() {}
		
		private int _m_RoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleId
		{
			get { return _m_RoleId; }
			set { _m_RoleId = value; }
		}
		private int _m_Kills;
		/// <summary>
		/// Because it is required, m_Kills is written even at 0, so a reader always sees the tag. A
		/// negative count takes ten varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Kills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Kills
		{
			get { return _m_Kills; }
			set { _m_Kills = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
