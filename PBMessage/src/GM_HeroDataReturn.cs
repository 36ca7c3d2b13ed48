/*
 * Describes one role's hero data as a protocol buffer message. It holds a required role id, an
 * optional text under tag 2 and a repeated list of GM_HeroGera entries under tag 3, which callers
 * fill through the list's getter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_HeroDataReturn")]
	public class GM_HeroDataReturn : global::ProtoBuf.IExtensible
	{
		
		private int _m_roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		/// <summary>
		/// Starts as an empty string, matching its DefaultValue. An empty text is therefore not
		/// written, and a message without tag 2 reads back as empty, not null.
		/// </summary>
		private string _m_des = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_des", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string m_des
		{
			get { return _m_des; }
			set { _m_des = value; }
		}
		/// <summary>
		/// Readonly and getter-only, so protobuf-net adds each decoded entry to this same list;
		/// reading into an instance that already holds entries appends to them.
		/// </summary>
		private readonly List<GM_HeroGera> _m_geardata = new List<GM_HeroGera>();
		[global::ProtoBuf.ProtoMember(3, Name = @"m_geardata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_HeroGera> m_geardata
		{
			get { return _m_geardata; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
