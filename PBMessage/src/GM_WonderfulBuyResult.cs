/*
 * Carries a wonderful id under tag 1, a required int result under tag 2 and an optional parameter
 * under tag 3. The parameter sits under tag 3 here but under tag 2 in GM_WonderfulBuyRequest, so
 * the two messages cannot be decoded as each other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulBuyResult")]
	public class GM_WonderfulBuyResult : global::ProtoBuf.IExtensible
	{
		
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		private int _m_result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		/// <summary>
		/// Optional with a zero default: zero is not written, and a missing tag 3 reads back as
		/// zero.
		/// </summary>
		private int _m_param = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_param
		{
			get { return _m_param; }
			set { _m_param = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
