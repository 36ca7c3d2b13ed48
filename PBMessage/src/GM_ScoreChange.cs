/*
 * Carries a required type and a required int scoreval on tags 1 and 2 as a protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ScoreChange")]
	public class GM_ScoreChange : global::ProtoBuf.IExtensible
	{
		public GM_ScoreChange() {}
		
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _scoreval;
		/// <summary>
		/// scoreval is signed and sent as a plain varint, not zigzag, so a negative value such as
		/// -5 takes ten bytes while 5 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"scoreval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int scoreval
		{
			get { return _scoreval; }
			set { _scoreval = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
