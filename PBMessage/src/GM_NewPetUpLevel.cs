/*
 * A protobuf request with two required fields, a 64-bit gmid and an integer expid, both always
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewPetUpLevel")]
	public class GM_NewPetUpLevel : global::ProtoBuf.IExtensible
	{
		public GM_NewPetUpLevel() {}
		
		/// <summary>
		/// gmid is a signed varint, so negative values take ten bytes.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// expid is field 2, so key byte 0x10 precedes its varint; 300 encodes as AC 02.
		/// </summary>
		private int _expid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"expid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int expid
		{
			get { return _expid; }
			set { _expid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
