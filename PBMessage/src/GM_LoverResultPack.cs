/*
 * Packs a count, a repeated list of GM_LoverResult and two optional integers into one protobuf
 * message. count is a plain required field that the class never derives from result, so senders
 * set it themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoverResultPack")]
	public class GM_LoverResultPack : global::ProtoBuf.IExtensible
	{
		public GM_LoverResultPack() {}
		
		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_LoverResult> _result = new global::System.Collections.Generic.List<GM_LoverResult>();
		/// <summary>
		/// Each GM_LoverResult is written in list order as its own field 2 record, key byte 0x12
		/// plus a length. Reading appends to this existing list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_LoverResult> result
		{
			get { return _result; }
		}
		private int _objectid;
		/// <summary>
		/// Optional with default 0: a zero objectid is not written at all, so a reader cannot tell
		/// zero from absent; objectcount behaves the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _objectcount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"objectcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int objectcount
		{
			get { return _objectcount; }
			set { _objectcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
