/*
 * Holds a list of wonderful ids as repeated ints under tag 1. The list is not packed, so each id
 * is written as its own tagged varint; an empty list writes nothing, and duplicates are kept as
 * given.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulList")]
	public class GM_WonderfulList : global::ProtoBuf.IExtensible
	{
		
		private readonly List<int> _m_WonderfulId = new List<int>();
		[global::ProtoBuf.ProtoMember(1, Name = @"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> m_WonderfulId
		{
			get { return _m_WonderfulId; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
