namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Friend")]
	public class GM_Friend : global::ProtoBuf.IExtensible
	{
		public GM_Friend() {}

		/// <summary>
		/// The id field is the only required one, so it is always written, even when it is 0.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The initializer and the DefaultValue attribute must stay equal: protobuf-net skips a
		/// value equal to DefaultValue when writing, while a reader that gets no tag 2 keeps the
		/// initializer, so a mismatch would make a skipped value read back differently.
		/// </summary>
		private int _title = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// The name field starts as an empty string rather than null, matching its DefaultValue of
		/// "", so an empty name is not written and a message without tag 3 leaves name empty.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _profession = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _experience = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int experience
		{
			get { return _experience; }
			set { _experience = value; }
		}
		private int _pvplevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pvplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pvplevel
		{
			get { return _pvplevel; }
			set { _pvplevel = value; }
		}
		private int _fight = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fight
		{
			get { return _fight; }
			set { _fight = value; }
		}
		private int _flag = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private int _fb = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fb
		{
			get { return _fb; }
			set { _fb = value; }
		}
		private int _vip = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vip
		{
			get { return _vip; }
			set { _vip = value; }
		}
		/// <summary>
		/// Tags this class does not declare, such as any above 11, are stored here and written out
		/// again when the record is serialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
