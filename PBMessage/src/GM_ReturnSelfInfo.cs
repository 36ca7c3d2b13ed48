/*
 * Protobuf reply with seven counters under tags 1 to 7: an unsigned Place, a signed Score, the
 * unsigned kill, die, totalkill and totaldie, and a required unsigned onlinepeople. The first six
 * are optional with DefaultValue 0, so protobuf-net skips any that hold 0 and a reader fills
 * absent ones with 0; only onlinepeople is always written. For example, with Score 5, kill 2 and
 * every other field 0, the message carries only tags 2, 3 and 7.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ReturnSelfInfo")]
	public class GM_ReturnSelfInfo : global::ProtoBuf.IExtensible
	{
		public GM_ReturnSelfInfo() {}
		
		/// <summary>
		/// Unsigned, so it cannot hold a negative place; values are written as plain varints.
		/// </summary>
		private uint _Place;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint Place
		{
			get { return _Place; }
			set { _Place = value; }
		}
		/// <summary>
		/// Score is the only signed counter; a negative score is written as a ten-byte varint.
		/// </summary>
		private int _Score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Score
		{
			get { return _Score; }
			set { _Score = value; }
		}
		private uint _kill;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint kill
		{
			get { return _kill; }
			set { _kill = value; }
		}
		private uint _die;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"die", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint die
		{
			get { return _die; }
			set { _die = value; }
		}
		private uint _totalkill;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"totalkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint totalkill
		{
			get { return _totalkill; }
			set { _totalkill = value; }
		}
		private uint _totaldie;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totaldie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint totaldie
		{
			get { return _totaldie; }
			set { _totaldie = value; }
		}
		/// <summary>
		/// Required, so it is present in every encoded message, even when it is 0.
		/// </summary>
		private uint _onlinepeople;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"onlinepeople", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint onlinepeople
		{
			get { return _onlinepeople; }
			set { _onlinepeople = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
