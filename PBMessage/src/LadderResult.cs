/*
 * Reports a required result code, rivalName, rivalID, honour and riseNum, a repeated list of
 * LadderObject rewards and an optional socre, all through protobuf-net. Each reward is written as
 * its own length-delimited field 5.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderResult")]
	public class LadderResult : global::ProtoBuf.IExtensible
	{
		public LadderResult() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until it is assigned or read.
		/// </summary>
		private string _rivalName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rivalName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rivalName
		{
			get { return _rivalName; }
			set { _rivalName = value; }
		}
		private int _rivalID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rivalID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rivalID
		{
			get { return _rivalID; }
			set { _rivalID = value; }
		}
		private int _honour;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		/// <summary>
		/// Read-only and never null. A read appends entries to it, and zero rewards write no field
		/// 5, so an empty list and an absent list look the same to a reader.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LadderObject> _objectReward = new global::System.Collections.Generic.List<LadderObject>();
		[global::ProtoBuf.ProtoMember(5, Name=@"objectReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LadderObject> objectReward
		{
			get { return _objectReward; }
		}
		private int _riseNum;
		/// <summary>
		/// A signed int that is required, so it is always written. A negative value costs ten
		/// bytes, while a small positive one such as 3 costs one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"riseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int riseNum
		{
			get { return _riseNum; }
			set { _riseNum = value; }
		}
		private int _socre;
		/// <summary>
		/// Optional with a default of 0. A zero socre is left off the wire and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"socre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int socre
		{
			get { return _socre; }
			set { _socre = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
