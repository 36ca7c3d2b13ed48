using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields follow what the
	/// client sets; PBMessageSerializer.89.cs writes and reads them (object id, then position).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HonorShopBuy_Request")]
	public class GM_HonorShopBuy_Request : global::ProtoBuf.IExtensible
	{
		public GM_HonorShopBuy_Request() {}
		
		private int _m_ObjId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ObjId
		{
			get { return _m_ObjId; }
			set { _m_ObjId = value; }
		}
		private int _m_ObjPos;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ObjPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ObjPos
		{
			get { return _m_ObjPos; }
			set { _m_ObjPos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
