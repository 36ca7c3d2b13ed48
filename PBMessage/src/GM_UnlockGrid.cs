/*
 * Carries two required signed integers, PackID and Count, as fields 1 and 2. With PackID 1 and
 * Count 4, the body is 0x08 0x01 0x10 0x04.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnlockGrid")]
	public class GM_UnlockGrid : global::ProtoBuf.IExtensible
	{
		public GM_UnlockGrid() {}
		
		private int _PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PackID
		{
			get { return _PackID; }
			set { _PackID = value; }
		}
		private int _Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			set { _Count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
