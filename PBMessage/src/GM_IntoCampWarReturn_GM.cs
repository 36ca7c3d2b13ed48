/*
 * Carries one protobuf-net message that mixes three required ints with three repeated lists of
 * GM_RoleKill_GM, GM_CampWarBaseData_GM and GM_PlayerIntoCampWar_GM. The ints m_Result, m_RestTime
 * and m_IsAuto are always written, and each list writes one length-prefixed entry per element and
 * nothing when empty. Field numbers interleave scalars and lists (1 int, 2 list, 3 int, 4 and 5
 * lists, 6 int), and protobuf-net writes them in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_IntoCampWarReturn_GM")]
	public class GM_IntoCampWarReturn_GM : global::ProtoBuf.IExtensible
	{
		public GM_IntoCampWarReturn_GM() {}
		
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Each GM_RoleKill_GM element is sent under key 0x12 (field 2, wire type 2) followed by
		/// its byte length, so three kills give three separate 0x12 records.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_RoleKill_GM> _m_RoleKill = new global::System.Collections.Generic.List<GM_RoleKill_GM>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_RoleKill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RoleKill_GM> m_RoleKill
		{
			get { return _m_RoleKill; }
		}
		private int _m_RestTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RestTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RestTime
		{
			get { return _m_RestTime; }
			set { _m_RestTime = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_CampWarBaseData_GM> _m_CampWarBaseData = new global::System.Collections.Generic.List<GM_CampWarBaseData_GM>();
		[global::ProtoBuf.ProtoMember(4, Name=@"m_CampWarBaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_CampWarBaseData_GM> m_CampWarBaseData
		{
			get { return _m_CampWarBaseData; }
		}
		private readonly global::System.Collections.Generic.List<GM_PlayerIntoCampWar_GM> _m_PlayerIntoCampWar = new global::System.Collections.Generic.List<GM_PlayerIntoCampWar_GM>();
		[global::ProtoBuf.ProtoMember(5, Name=@"m_PlayerIntoCampWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PlayerIntoCampWar_GM> m_PlayerIntoCampWar
		{
			get { return _m_PlayerIntoCampWar; }
		}
		/// <summary>
		/// m_IsAuto is an int rather than a bool, so any int value passes through unchanged.
		/// </summary>
		private int _m_IsAuto;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_IsAuto", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_IsAuto
		{
			get { return _m_IsAuto; }
			set { _m_IsAuto = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
