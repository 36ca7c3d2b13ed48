/*
 * Holds revive cost data: a required unsigned battletype and int cost, followed by three optional
 * ints, time, currentTime and maxTime, that default to 0. The optional ones are omitted from the
 * output whenever they equal 0. A receiver therefore sees 0 both when the sender set 0 and when it
 * set nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyReliveCost")]
	public class GM_NotifyReliveCost : global::ProtoBuf.IExtensible
	{
		public GM_NotifyReliveCost() {}
		
		private uint _battletype;
		/// <summary>
		/// battletype is a uint, and TwosComplement here is a plain unsigned varint. Values up to
		/// 127 fit in one byte after the key, and the maximum value takes five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype
		{
			get { return _battletype; }
			set { _battletype = value; }
		}
		private int _cost;
		/// <summary>
		/// cost is required, so it is written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private int _time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _currentTime;
		/// <summary>
		/// currentTime and maxTime are independent fields, and nothing in this class compares or
		/// clamps them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentTime
		{
			get { return _currentTime; }
			set { _currentTime = value; }
		}
		private int _maxTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTime
		{
			get { return _maxTime; }
			set { _maxTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
