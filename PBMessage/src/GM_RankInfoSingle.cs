/*
 * One ranking entry with five required fields under tags 1 to 5: int place, string name, int
 * proffession, int score and int roleID. Every field is written each time, so no value can be left
 * out of the encoded entry. Only tag numbers matter on the wire, so renaming a property keeps
 * compatibility but changing a tag does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RankInfoSingle")]
	public class GM_RankInfoSingle : global::ProtoBuf.IExtensible
	{
		public GM_RankInfoSingle() {}
		
		private int _place;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int place
		{
			get { return _place; }
			set { _place = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _proffession;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proffession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int proffession
		{
			get { return _proffession; }
			set { _proffession = value; }
		}
		private int _score;
		/// <summary>
		/// A score of 1000 encodes as a two-byte varint, while a negative score costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _roleID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
