/*
 * Request naming a wonderful entry by id under tag 1, with an optional int parameter under tag 2.
 * The id is required and written even when zero; the parameter defaults to zero and is left off
 * the wire when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulBuyRequest")]
	public class GM_WonderfulBuyRequest : global::ProtoBuf.IExtensible
	{
		
		private int _m_wonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_wonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_wonderfulId
		{
			get { return _m_wonderfulId; }
			set { _m_wonderfulId = value; }
		}
		/// <summary>
		/// Readers cannot tell a zero parameter from an absent one, since both decode to zero.
		/// </summary>
		private int _m_param = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
