/*
 * Holds a single required 64-bit gmid under tag 1, which is always written even when zero. The
 * extension object keeps any unrecognized fields, so data from a newer sender round-trips
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetUpdateFeedLv_Request")]
	public class GM_PetUpdateFeedLv_Request : global::ProtoBuf.IExtensible
	{
		public GM_PetUpdateFeedLv_Request() {}
		
		private long _gmid;
		/// <summary>
		/// Varint encoded: 300 takes two bytes, and -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
