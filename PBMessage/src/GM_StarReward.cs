/*
 * Holds a required needStar value, a repeated list of GM_StarRewardInfo items and a required
 * status, in fields 1, 2 and 3. On the wire the list sits between the two required integers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_StarReward")]
	public class GM_StarReward : global::ProtoBuf.IExtensible
	{
		public GM_StarReward() {}
		
		private int _needStar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"needStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needStar
		{
			get { return _needStar; }
			set { _needStar = value; }
		}
		/// <summary>
		/// Each item is written as its own length-delimited submessage under key 0x12 (field 2,
		/// wire type 2). An empty list adds no bytes, and decoding adds items to this existing
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_StarRewardInfo> _info = new global::System.Collections.Generic.List<GM_StarRewardInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_StarRewardInfo> info
		{
			get { return _info; }
		}
		private int _status;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
