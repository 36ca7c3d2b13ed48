/*
 * Returns a required result and a 64-bit GMID, plus an optional sagecrafe message and an optional
 * grade, as one protobuf-net message. The optional members are left out of the output when they
 * equal their declared defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SmithySagecraftReturn")]
	public class GM_SmithySagecraftReturn : global::ProtoBuf.IExtensible
	{
		public GM_SmithySagecraftReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private long _GMID;
		/// <summary>
		/// GMID is a long written as a varint, so the full 64-bit range round-trips. A negative
		/// value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long GMID
		{
			get { return _GMID; }
			set { _GMID = value; }
		}
		/// <summary>
		/// When sagecrafe is not null, it is written as a length-delimited submessage under key
		/// 0x1A. When it is null, field 3 is omitted and decodes back to null.
		/// </summary>
		private GM_ExSagecraftInfo _sagecrafe;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sagecrafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_ExSagecraftInfo sagecrafe
		{
			get { return _sagecrafe; }
			set { _sagecrafe = value; }
		}
		private int _grade;
		/// <summary>
		/// The default is 0, so a grade of 0 is never written. A reader cannot tell an explicit 0
		/// from an absent grade, because both decode to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
