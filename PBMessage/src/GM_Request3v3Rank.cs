/*
 * Protobuf request with a start and a count for a ranking list, written by protobuf-net under tags
 * 2 and 3; tag 1 is not used, so a field 1 sent by a peer lands in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Request3v3Rank")]
	public class GM_Request3v3Rank : global::ProtoBuf.IExtensible
	{
		public GM_Request3v3Rank() {}
		
		/// <summary>
		/// Keep these tag numbers; renumbering them breaks decoding on the other side.
		/// </summary>
		private int _rankliststart;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rankliststart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rankliststart
		{
			get { return _rankliststart; }
			set { _rankliststart = value; }
		}
		private int _ranklistcount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ranklistcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ranklistcount
		{
			get { return _ranklistcount; }
			set { _ranklistcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
