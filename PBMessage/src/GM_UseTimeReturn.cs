/*
 * Reply with a required display value and an optional use_times count, serialized by protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseTimeReturn")]
	public class GM_UseTimeReturn : global::ProtoBuf.IExtensible
	{
		public GM_UseTimeReturn() {}
		
		/// <summary>
		/// Required, so it is written on every send, even when it is 0.
		/// </summary>
		private int _display;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"display", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int display
		{
			get { return _display; }
			set { _display = value; }
		}
		/// <summary>
		/// A use_times of 0 is left off the wire, and a reader missing field 2 keeps 0. Zero uses
		/// and an unset count therefore look the same.
		/// </summary>
		private int _use_times;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"use_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int use_times
		{
			get { return _use_times; }
			set { _use_times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
