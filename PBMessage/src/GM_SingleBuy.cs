/*
 * Describes one purchase as a protobuf-net message with required id, mount and kindid on tags 2 to
 * 4, and with exchangeobject on tag 1 and day on tag 5 both optional. When exchangeobject is 0,
 * the encoded message begins at tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SingleBuy")]
	public class GM_SingleBuy : global::ProtoBuf.IExtensible
	{
		public GM_SingleBuy() {}
		
		private uint _exchangeobject;
		/// <summary>
		/// An exchangeobject of 0 is never written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exchangeobject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exchangeobject
		{
			get { return _exchangeobject; }
			set { _exchangeobject = value; }
		}
		private uint _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _mount;
		/// <summary>
		/// mount is a signed int while id is unsigned, and a negative mount is still sent, as a
		/// ten-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mount
		{
			get { return _mount; }
			set { _mount = value; }
		}
		private int _kindid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"kindid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kindid
		{
			get { return _kindid; }
			set { _kindid = value; }
		}
		private uint _day;
		/// <summary>
		/// day follows the same rule as exchangeobject: 0 and absent are the same on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint day
		{
			get { return _day; }
			set { _day = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
