/*
 * Pairs a required int typeID with an optional unsigned count that defaults to 0. protobuf-net
 * omits count when it is 0, so a reader sees 0 both for an explicit zero and for a missing field.
 * Any nonzero count is written under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RealUse")]
	public class GM_RealUse : global::ProtoBuf.IExtensible
	{
		public GM_RealUse() {}
		
		private int _typeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		private uint _count;
		/// <summary>
		/// Being uint, count cannot carry negative values, and 5 encodes as one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
