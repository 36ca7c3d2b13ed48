/*
 * Holds seven required values: place, role id, name, profession, score, kill and die. All of them
 * are written on every send. Places, ids and counts are uint, while score is a signed int, so only
 * the score can carry a negative value.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3v3RankSingle")]
	public class GM_3v3RankSingle : global::ProtoBuf.IExtensible
	{
		public GM_3v3RankSingle() {}

		private uint _place;
		/// <summary>
		/// The uint varint carries the value unchanged, so 0 takes one byte and no sign extension
		/// applies.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint place
		{
			get { return _place; }
			set { _place = value; }
		}
		private uint _roleid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private uint _profession;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _score;
		/// <summary>
		/// Signed, unlike its uint neighbours. A negative score still encodes, but it takes ten
		/// bytes rather than the one or two bytes a small positive needs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private uint _kill;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint kill
		{
			get { return _kill; }
			set { _kill = value; }
		}
		private uint _die;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"die", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint die
		{
			get { return _die; }
			set { _die = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
