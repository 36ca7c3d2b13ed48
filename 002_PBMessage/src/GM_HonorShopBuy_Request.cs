using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HonorShopBuy_Request")]
	public class GM_HonorShopBuy_Request : global::ProtoBuf.IExtensible
	{
		public GM_HonorShopBuy_Request() {}
		
		private int _m_ObjPos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ObjPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ObjPos
		{
			get { return _m_ObjPos; }
			set { _m_ObjPos = value; }
		}
		private int _m_ObjId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ObjId
		{
			get { return _m_ObjId; }
			set { _m_ObjId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
