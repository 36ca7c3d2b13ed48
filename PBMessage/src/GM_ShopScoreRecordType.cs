/*
 * Carries a single required unsigned type on tag 1 as a protobuf-net message, with unknown fields
 * kept in the extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ShopScoreRecordType")]
	public class GM_ShopScoreRecordType : global::ProtoBuf.IExtensible
	{
		public GM_ShopScoreRecordType() {}
		
		private uint _type;
		/// <summary>
		/// Because it is required, type is written even when 0, so every encoded message contains
		/// at least this tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
