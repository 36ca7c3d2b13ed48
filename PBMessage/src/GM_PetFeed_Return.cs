/*
 * Carries a reply with four required int fields, result, pos, obj and pettypeid, serialized by
 * protobuf-net under tags 1 to 4. Because every field is required, a reply always writes all four,
 * even when they are zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetFeed_Return")]
	public class GM_PetFeed_Return : global::ProtoBuf.IExtensible
	{
		public GM_PetFeed_Return() {}
		
		private int _result;
		/// <summary>
		/// Tag numbers, not property names, identify fields on the wire, so renumbering any of
		/// these breaks decoding of messages from the other side.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _pos;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private int _obj;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"obj", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int obj
		{
			get { return _obj; }
			set { _obj = value; }
		}
		private int _pettypeid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pettypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pettypeid
		{
			get { return _pettypeid; }
			set { _pettypeid = value; }
		}
		/// <summary>
		/// Unknown fields read from the wire are kept here, so they survive re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
