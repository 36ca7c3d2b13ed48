/*
 * Returns a required Result followed by PackID and Count, the same names GM_UnlockGrid sends, but
 * here they are fields 2 and 3 rather than 1 and 2. Bytes from one of the two classes would land
 * in different members if decoded as the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnlockGridReturn")]
	public class GM_UnlockGridReturn : global::ProtoBuf.IExtensible
	{
		public GM_UnlockGridReturn() {}
		
		private int _Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Result
		{
			get { return _Result; }
			set { _Result = value; }
		}
		private int _PackID;
		/// <summary>
		/// PackID has key 0x10 here, but 0x08 in GM_UnlockGrid. Count has key 0x18 here, but 0x10
		/// there.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PackID
		{
			get { return _PackID; }
			set { _PackID = value; }
		}
		private int _Count;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
