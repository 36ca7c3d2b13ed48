/*
 * Serializes a pair of signed integers through protobuf-net: teamtype as field 1 and score as
 * field 2. Both are required, so each is written even when it is zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SingleTeam")]
	public class GM_SingleTeam : global::ProtoBuf.IExtensible
	{
		public GM_SingleTeam() {}
		
		private int _teamtype;
		/// <summary>
		/// Signed values use plain varint encoding. A negative teamtype such as -1 takes ten bytes
		/// on the wire, while values 0 to 127 fit in one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int teamtype
		{
			get { return _teamtype; }
			set { _teamtype = value; }
		}
		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
