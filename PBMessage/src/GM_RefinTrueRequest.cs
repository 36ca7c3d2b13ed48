/*
 * Protobuf request carrying only one required 64-bit id under tag 1, plus the extension store that
 * keeps fields this class does not declare when a message is read and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RefinTrueRequest")]
	public class GM_RefinTrueRequest : global::ProtoBuf.IExtensible
	{
		public GM_RefinTrueRequest() {}
		
		private long _m_Gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_Gmid
		{
			get { return _m_Gmid; }
			set { _m_Gmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
