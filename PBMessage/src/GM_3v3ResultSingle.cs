/*
 * Holds the figures for one participant: team type, name, level, profession, kill, die, assist,
 * score, role id and extrascore. All are required, and all except the name are signed integers.
 * GM_3v3BattleResult writes these as repeated length-prefixed elements, so every field here costs
 * bytes in every element.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3v3ResultSingle")]
	public class GM_3v3ResultSingle : global::ProtoBuf.IExtensible
	{
		public GM_3v3ResultSingle() {}

		private int _teamtype;
		/// <summary>
		/// Nothing in this class links this value to GM_3v3BattleResult.winteamtype; it is stored
		/// as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int teamtype
		{
			get { return _teamtype; }
			set { _teamtype = value; }
		}
		private string _name;
		/// <summary>
		/// Has no initializer, so it is null until it is set or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _profession;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _kill;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kill
		{
			get { return _kill; }
			set { _kill = value; }
		}
		private int _die;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"die", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int die
		{
			get { return _die; }
			set { _die = value; }
		}
		private int _assist;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"assist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int assist
		{
			get { return _assist; }
			set { _assist = value; }
		}
		private int _score;
		/// <summary>
		/// score and extrascore are separate tags, 8 and 10. Nothing here adds them together or
		/// checks either one against kill, die or assist.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _roleID;
		/// <summary>
		/// Signed here but uint in GM_3V3PlayerLeave and GM_3v3RankSingle. An id copied between
		/// these types must be cast, and any value above int.MaxValue turns negative here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private int _extrascore;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"extrascore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extrascore
		{
			get { return _extrascore; }
			set { _extrascore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
