/*
 * Pairs a repeated list of integer IDs with a separate required count and exchanges them through
 * protobuf-net. Nothing in the class derives count from enumID.Count, so whoever fills the list
 * must set count as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnlockSystemList")]
	public class GM_UnlockSystemList : global::ProtoBuf.IExtensible
	{
		public GM_UnlockSystemList() {}
		
		/// <summary>
		/// Created once and exposed without a setter, so a read appends into this list. Entries go
		/// out unpacked, each under its own tag 1, and an empty list writes nothing at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _enumID = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"enumID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> enumID
		{
			get { return _enumID; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
