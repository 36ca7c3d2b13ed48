namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangRole")]
	public class GM_GangRole : global::ProtoBuf.IExtensible
	{
		public GM_GangRole() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _rank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// The name field starts null and is filled from the length-prefixed string at tag 3 when a
		/// message is read.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Tag 4 is unused, since lv jumps from name at 3 to 5, so a tag 4 sent by a peer matches
		/// no property and ends up in the extension object.
		/// </summary>
		private int _lv;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private int _vocation;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"vocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vocation
		{
			get { return _vocation; }
			set { _vocation = value; }
		}
		private int _job;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int job
		{
			get { return _job; }
			set { _job = value; }
		}
		/// <summary>
		/// The lastLogin field is a plain 32-bit int carried as received; this class does no time
		/// conversion.
		/// </summary>
		private int _lastLogin;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"lastLogin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastLogin
		{
			get { return _lastLogin; }
			set { _lastLogin = value; }
		}
		/// <summary>
		/// The hisRichies field is required while richies at tag 11 is optional, so a message
		/// without tag 11 still carries hisRichies but leaves richies at 0.
		/// </summary>
		private int _hisRichies;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"hisRichies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hisRichies
		{
			get { return _hisRichies; }
			set { _hisRichies = value; }
		}
		private int _power;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int power
		{
			get { return _power; }
			set { _power = value; }
		}
		private int _richies = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"richies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int richies
		{
			get { return _richies; }
			set { _richies = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
