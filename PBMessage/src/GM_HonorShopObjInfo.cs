/*
 * Message holding three required ints, m_objpos, m_objid and m_objbuy, on tags 1 to 3; it is the
 * element type of GM_HonorShopInfo_Return.m_HonorShopObjInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HonorShopObjInfo")]
	public class GM_HonorShopObjInfo : global::ProtoBuf.IExtensible
	{
		public GM_HonorShopObjInfo() {}
		
		private int _m_objpos;
		/// <summary>
		/// All three fields are required, so an entry with m_objpos 0 and m_objbuy 0 still writes
		/// both zeros. With values from 0 to 127, each element body takes six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_objpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objpos
		{
			get { return _m_objpos; }
			set { _m_objpos = value; }
		}
		private int _m_objid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objid
		{
			get { return _m_objid; }
			set { _m_objid = value; }
		}
		private int _m_objbuy;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_objbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objbuy
		{
			get { return _m_objbuy; }
			set { _m_objbuy = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
