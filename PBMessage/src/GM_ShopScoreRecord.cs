/*
 * Holds one score record for protobuf-net: a required unsigned scoreval, an optional unsigned
 * objectid and a required time string, on tags 1 to 3. GM_ShopScoreRecords carries a list of
 * these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ShopScoreRecord")]
	public class GM_ShopScoreRecord : global::ProtoBuf.IExtensible
	{
		public GM_ShopScoreRecord() {}
		
		private uint _scoreval;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"scoreval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint scoreval
		{
			get { return _scoreval; }
			set { _scoreval = value; }
		}
		private uint _objectid;
		/// <summary>
		/// An objectid of 0 is dropped on write and restored as 0 on read, so 0 and absent are
		/// indistinguishable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private string _time;
		/// <summary>
		/// time is carried as a length-prefixed string whose format this class neither parses nor
		/// checks, and it stays null until assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
