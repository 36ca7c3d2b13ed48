/*
 * Returns a required result code, a list of nested GM_Object messages and an optional usedcount
 * through protobuf-net. Each GM_Object is written as its own length-delimited field 2, in list
 * order, and is rebuilt in that same order on read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseGiftBagResult")]
	public class GM_UseGiftBagResult : global::ProtoBuf.IExtensible
	{
		public GM_UseGiftBagResult() {}
		
		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		/// <summary>
		/// Read-only and never null. Merging into an existing instance adds to the entries already
		/// held rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Object> _objects = new global::System.Collections.Generic.List<GM_Object>();
		[global::ProtoBuf.ProtoMember(2, Name=@"objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Object> objects
		{
			get { return _objects; }
		}
		private int _usedcount;
		/// <summary>
		/// A usedcount of 0 is not written, and when field 3 is absent it reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usedcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usedcount
		{
			get { return _usedcount; }
			set { _usedcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
