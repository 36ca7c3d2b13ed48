/*
 * Reply message with three required ints, m_leftcount, m_lefttime and m_count, and a repeated list
 * of GM_HonorShopObjInfo entries on tag 4. The ints are always written, and each list entry goes
 * out as its own sub-message in list order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HonorShopInfo_Return")]
	public class GM_HonorShopInfo_Return : global::ProtoBuf.IExtensible
	{
		public GM_HonorShopInfo_Return() {}
		
		private int _m_leftcount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_leftcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_leftcount
		{
			get { return _m_leftcount; }
			set { _m_leftcount = value; }
		}
		private int _m_lefttime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_lefttime
		{
			get { return _m_lefttime; }
			set { _m_lefttime = value; }
		}
		private int _m_count;
		/// <summary>
		/// m_count is set apart from the list, and nothing here ties it to
		/// m_HonorShopObjInfo.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_count
		{
			get { return _m_count; }
			set { _m_count = value; }
		}
		/// <summary>
		/// Get-only list created with the message, so it is never null and stays empty when no tag
		/// 4 arrives.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_HonorShopObjInfo> _m_HonorShopObjInfo = new global::System.Collections.Generic.List<GM_HonorShopObjInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"m_HonorShopObjInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_HonorShopObjInfo> m_HonorShopObjInfo
		{
			get { return _m_HonorShopObjInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
