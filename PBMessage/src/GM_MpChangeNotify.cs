/*
 * A protobuf notification with three required integers, roleId, roleType and mpChange, each
 * written on every serialization as a varint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MpChangeNotify")]
	public class GM_MpChangeNotify : global::ProtoBuf.IExtensible
	{
		public GM_MpChangeNotify() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _roleType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		/// <summary>
		/// mpChange is a signed int with plain varint encoding, not zigzag, so a change of -10
		/// costs ten bytes while +10 costs one. All three keys fit in one byte (0x08, 0x10, 0x18).
		/// </summary>
		private int _mpChange;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mpChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mpChange
		{
			get { return _mpChange; }
			set { _mpChange = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
