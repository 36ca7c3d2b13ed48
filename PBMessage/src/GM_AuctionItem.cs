/*
 * Holds one auction entry as a protobuf-net message of eleven numbered fields. Nine of them are
 * required and always written, and two, indate and seal, are optional and left off the wire when
 * zero. Each public property only reads or writes its backing field, and protobuf-net does the
 * encoding and decoding by reading the ProtoMember numbers and formats at run time. Fields with
 * tags this class does not declare are kept in the extension object, so they survive a read and
 * rewrite.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionItem")]
	public class GM_AuctionItem : global::ProtoBuf.IExtensible
	{
		public GM_AuctionItem() {}

		/// <summary>
		/// Tag 1 is written as a plain varint, so a value of 300 takes two bytes, while any
		/// negative value takes ten, since TwosComplement does not zigzag-encode.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _roleid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		/// <summary>
		/// Starts null, as no initializer sets it, and strings go on the wire as length-prefixed
		/// UTF-8.
		/// </summary>
		private string _rolename;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rolename
		{
			get { return _rolename; }
			set { _rolename = value; }
		}
		private int _kind;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kind
		{
			get { return _kind; }
			set { _kind = value; }
		}
		private int _profession;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _usedlevel;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"usedlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int usedlevel
		{
			get { return _usedlevel; }
			set { _usedlevel = value; }
		}
		private int _cost;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// IsRequired is false and DefaultValue is zero, so protobuf-net skips this field when it
		/// is 0. A reader that finds it absent keeps 0 from the initializer, so a sent 0 and a
		/// missing field look the same.
		/// </summary>
		private int _indate = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"indate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indate
		{
			get { return _indate; }
			set { _indate = value; }
		}
		private int _seal = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seal
		{
			get { return _seal; }
			set { _seal = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
