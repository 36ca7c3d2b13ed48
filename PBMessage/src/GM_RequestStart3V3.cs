/*
 * Protobuf request with a required unsigned type and a required bool under tags 1 and 2;
 * protobuf-net writes the uint as a plain varint and the bool as a varint 0 or 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestStart3V3")]
	public class GM_RequestStart3V3 : global::ProtoBuf.IExtensible
	{
		public GM_RequestStart3V3() {}
		
		private uint _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private bool _newhouse;
		/// <summary>
		/// Required, so false is still written as 0 instead of being left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newhouse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool newhouse
		{
			get { return _newhouse; }
			set { _newhouse = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
