/*
 * Reply message holding one required int, m_Result, on tag 1, which is written on every
 * serialization even when 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HonorShopBuy_Return")]
	public class GM_HonorShopBuy_Return : global::ProtoBuf.IExtensible
	{
		public GM_HonorShopBuy_Return() {}
		
		private int _m_Result;
		/// <summary>
		/// Same tag and type as GM_HonorShopRe_Return, so the bytes of one parse as the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
