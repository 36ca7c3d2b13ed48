/*
 * Requests that debris be fed to a pet identified by a 64-bit gmid, with a count and a repeated
 * list of GM_PetDebris entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetEatDebris_Request")]
	public class GM_PetEatDebris_Request : global::ProtoBuf.IExtensible
	{
		public GM_PetEatDebris_Request() {}
		
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _debrisnum;
		/// <summary>
		/// debrisnum is sent separately and is not computed from or checked against the debris list
		/// here, so the sender has to keep the two in step.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"debrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int debrisnum
		{
			get { return _debrisnum; }
			set { _debrisnum = value; }
		}
		/// <summary>
		/// The list is readonly and filled in place. Each entry is written as its own
		/// length-prefixed field-3 message, and nothing is written when the list is empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_PetDebris> _debris = new global::System.Collections.Generic.List<GM_PetDebris>();
		[global::ProtoBuf.ProtoMember(3, Name=@"debris", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PetDebris> debris
		{
			get { return _debris; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
