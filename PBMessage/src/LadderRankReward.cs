/*
 * Sends four required unsigned values, rank, presitige, bindgold and soulstone, as a protobuf-net
 * message. Each is written even when it is 0, so all four fields always reach the receiver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderRankReward")]
	public class LadderRankReward : global::ProtoBuf.IExtensible
	{
		public LadderRankReward() {}
		
		private uint _rank;
		/// <summary>
		/// Written as an unsigned varint. A rank of 1 takes one byte, and 1000 takes two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private uint _presitige;
		/// <summary>
		/// The binary encoding uses only field number 2. Renaming this property or its Name text
		/// leaves the bytes unchanged, but changing the number breaks compatibility with existing
		/// readers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"presitige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint presitige
		{
			get { return _presitige; }
			set { _presitige = value; }
		}
		private uint _bindgold;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bindgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint bindgold
		{
			get { return _bindgold; }
			set { _bindgold = value; }
		}
		private uint _soulstone;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"soulstone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint soulstone
		{
			get { return _soulstone; }
			set { _soulstone = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
