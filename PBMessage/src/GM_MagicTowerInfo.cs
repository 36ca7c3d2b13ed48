/*
 * A protobuf message with two required integers, curfloor and nowpiece, both written on every
 * serialization as varints after keys 0x08 and 0x10.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MagicTowerInfo")]
	public class GM_MagicTowerInfo : global::ProtoBuf.IExtensible
	{
		public GM_MagicTowerInfo() {}
		
		private int _curfloor;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"curfloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curfloor
		{
			get { return _curfloor; }
			set { _curfloor = value; }
		}
		/// <summary>
		/// Varint length grows with magnitude: values up to 127 take one byte, 128 up to 16383 take
		/// two, and any negative value takes ten.
		/// </summary>
		private int _nowpiece;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nowpiece", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nowpiece
		{
			get { return _nowpiece; }
			set { _nowpiece = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
