/*
 * Carries two unsigned integers through protobuf-net: m_result as field 1 and id as field 2. Both
 * are marked required, so each is written on every serialization, even when its value is zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SingleResult")]
	public class GM_SingleResult : global::ProtoBuf.IExtensible
	{
		public GM_SingleResult() {}
		
		private uint _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private uint _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Creates the store for fields this contract does not declare only when createIfMissing is
		/// true. Unknown fields read from a stream are kept there and written back out.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
