/*
 * Sends three required unsigned values, cost, time and residueTime, as a protobuf-net message. All
 * three are written on every send, even when they are 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderBuyInfo")]
	public class LadderBuyInfo : global::ProtoBuf.IExtensible
	{
		public LadderBuyInfo() {}
		
		private uint _cost;
		/// <summary>
		/// A uint is written as a plain unsigned varint. For example, 127 fits in one byte, 128
		/// needs two, and values up to uint.MaxValue fit in five. The type cannot hold negatives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private uint _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private uint _residueTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"residueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint residueTime
		{
			get { return _residueTime; }
			set { _residueTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
