/*
 * Reports sign data for one role: a required role id, three optional ints under tags 2 to 4, and a
 * repeated list of GM_SignObject entries under tag 5. The optional ints start at zero and are
 * skipped when zero, so a reader cannot tell an explicit zero from an absent field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_SignDataReturn")]
	public class GM_SignDataReturn : global::ProtoBuf.IExtensible
	{
		
		private int _m_roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		private int _m_currentsign = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_currentsign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_currentsign
		{
			get { return _m_currentsign; }
			set { _m_currentsign = value; }
		}
		private int _m_signstate = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_signstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_signstate
		{
			get { return _m_signstate; }
			set { _m_signstate = value; }
		}
		private int _m_month = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_month
		{
			get { return _m_month; }
			set { _m_month = value; }
		}
		/// <summary>
		/// Getter-only, so callers add entries before writing and decoding appends into it; each
		/// entry becomes its own tag 5 field in list order.
		/// </summary>
		private readonly List<GM_SignObject> _m_objInfo = new List<GM_SignObject>();
		[global::ProtoBuf.ProtoMember(5, Name = @"m_objInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_SignObject> m_objInfo
		{
			get { return _m_objInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
