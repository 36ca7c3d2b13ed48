/*
 * A protobuf message with a 64-bit id, content text, an integer tag and send_time text, all
 * required and written on every serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewMessage")]
	public class GM_NewMessage : global::ProtoBuf.IExtensible
	{
		public GM_NewMessage() {}
		
		/// <summary>
		/// id is a signed 64-bit varint; 1 encodes as 08 01, and a negative id takes the key plus
		/// ten bytes.
		/// </summary>
		private long _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _content;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _tag;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		/// <summary>
		/// send_time is a plain string, not a parsed time, and the class does not check its format.
		/// Its bytes go out as UTF-8 with a length prefix after key 0x22.
		/// </summary>
		private string _send_time;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string send_time
		{
			get { return _send_time; }
			set { _send_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
