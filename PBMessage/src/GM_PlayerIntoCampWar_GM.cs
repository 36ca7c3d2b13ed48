/*
 * Carries four required fields under tags 1 to 4: int m_RoleId, string m_RoleName, int m_VIP and
 * int m_Side. Every field is always written, so even when m_VIP and m_Side are both zero, each
 * still sends a one-byte key and a one-byte value. The name travels as a length-prefixed UTF-8
 * string under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerIntoCampWar_GM")]
	public class GM_PlayerIntoCampWar_GM : global::ProtoBuf.IExtensible
	{
		public GM_PlayerIntoCampWar_GM() {}
		
		private int _m_RoleId;
		/// <summary>
		/// Negative ids are valid for int but cost ten bytes as varints, because TwosComplement
		/// sign-extends them to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleId
		{
			get { return _m_RoleId; }
			set { _m_RoleId = value; }
		}
		private string _m_RoleName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_RoleName
		{
			get { return _m_RoleName; }
			set { _m_RoleName = value; }
		}
		private int _m_VIP;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_VIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_VIP
		{
			get { return _m_VIP; }
			set { _m_VIP = value; }
		}
		private int _m_Side;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Side
		{
			get { return _m_Side; }
			set { _m_Side = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
