/*
 * Protobuf reply with a required unsigned count under tag 1 and a repeated list of
 * GM_3v3RankSingle messages under tag 2. Each list element is written as its own length-prefixed
 * sub-message, and an empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Return3V3Info")]
	public class GM_Return3V3Info : global::ProtoBuf.IExtensible
	{
		public GM_Return3V3Info() {}
		
		private uint _rankcount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rankcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rankcount
		{
			get { return _rankcount; }
			set { _rankcount = value; }
		}
		/// <summary>
		/// Read-only and never null: protobuf-net adds decoded items to this list, so merging into
		/// an instance that is already filled appends to its items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_3v3RankSingle> _rankinfo = new global::System.Collections.Generic.List<GM_3v3RankSingle>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_3v3RankSingle> rankinfo
		{
			get { return _rankinfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
