/*
 * Describes one shop kind as a protobuf-net message with a required unsigned id, a name, a signed
 * fatherID and an unsigned count on tags 1 to 4. GM_ShopKindReturn sends a list of these. fatherID
 * is an int while id is a uint, so comparing the two needs a cast.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ShopKindInfo")]
	public class GM_ShopKindInfo : global::ProtoBuf.IExtensible
	{
		public GM_ShopKindInfo() {}
		
		private uint _id;
		/// <summary>
		/// A uint with TwosComplement is a plain unsigned varint: 127 takes one byte, 128 takes
		/// two, and the largest value takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _fatherID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fatherID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fatherID
		{
			get { return _fatherID; }
			set { _fatherID = value; }
		}
		private uint _count;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
