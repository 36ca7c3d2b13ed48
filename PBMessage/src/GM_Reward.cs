/*
 * Protobuf message with three optional fields: an int under tag 1, a 64-bit id under tag 2 and an
 * int flag under tag 3. Each has DefaultValue 0, so protobuf-net omits any field holding 0 and a
 * reader gets 0 back for a missing one; a new instance therefore encodes to an empty message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Reward")]
	public class GM_Reward : global::ProtoBuf.IExtensible
	{
		public GM_Reward() {}
		
		private int _activityid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityid
		{
			get { return _activityid; }
			set { _activityid = value; }
		}
		/// <summary>
		/// A long, so ids beyond the int range still fit, at up to ten varint bytes.
		/// </summary>
		private long _giftbagid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftbagid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long giftbagid
		{
			get { return _giftbagid; }
			set { _giftbagid = value; }
		}
		private int _flag;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
