/*
 * Declares two list messages and the GM_Shop entry record that one of them carries. GM_RequestList
 * holds four always-written unsigned fields. GM_ReturnList holds a kind id and zero or more
 * GM_Shop entries, each nested as a length-prefixed sub-message. GM_Shop mixes always-written
 * fields with optional ones that protobuf-net omits while they equal their declared defaults, and
 * it owns two repeated lists. On the wire a field is identified only by its tag number, so
 * renaming or reordering properties is harmless, but changing a tag or a format breaks existing
 * peers.
 */
namespace PBMessage
{
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestList")]
    public class GM_RequestList : global::ProtoBuf.IExtensible
    {
        private uint _m_roleid = default(uint);
		/// <summary>
		/// A uint with TwosComplement is a plain varint: values under 128 take one byte and
		/// 4294967295 takes five. IsRequired writes it even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_roleid
        {
            get { return _m_roleid; }
            set { _m_roleid = value; }
        }
        private uint _m_kindID = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_kindID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_kindID
        {
            get { return _m_kindID; }
            set { _m_kindID = value; }
        }
        private uint _m_start = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_start
        {
            get { return _m_start; }
            set { _m_start = value; }
        }
        private uint _m_listcount = default(uint);
		/// <summary>
		/// Nothing here checks m_listcount against m_start or caps either one; any uint pair is
		/// serialized as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_listcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_listcount
        {
            get { return _m_listcount; }
            set { _m_listcount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is the same lazily created unknown-field slot as the other contracts here; storage
        /// appears only when protobuf-net asks with createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ReturnList")]
    public class GM_ReturnList : global::ProtoBuf.IExtensible
    {
        private uint _m_kindID = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_kindID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint m_kindID
        {
            get { return _m_kindID; }
            set { _m_kindID = value; }
        }
        /// <summary>
        /// The list is readonly and created with the object, so m_shop is never null. protobuf-net
        /// fills it through the getter, appending each decoded GM_Shop in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_Shop> _m_shop = new global::System.Collections.Generic.List<GM_Shop>();
		/// <summary>
		/// The field is neither required nor packed. An empty list writes nothing, and each entry
		/// is its own tag-2 length-prefixed record, so three shops produce three separate tag-2
		/// records.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"m_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_Shop> m_shop
        {
            get { return _m_shop; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Shop")]
    public class GM_Shop : global::ProtoBuf.IExtensible
    {
        private uint _id = default(uint);
		/// <summary>
		/// The id and the other required fields below are written on every entry even when they are
		/// 0, so they cost at least two bytes each per shop.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _itemtypeid = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint itemtypeid
        {
            get { return _itemtypeid; }
            set { _itemtypeid = value; }
        }
        private int _proffessionid = default(int);
		/// <summary>
		/// This is a signed int in varint form: values 0 to 127 cost one byte, while a negative
		/// value is sign-extended to 64 bits and costs ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proffessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int proffessionid
        {
            get { return _proffessionid; }
            set { _proffessionid = value; }
        }
        private uint _prise = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint prise
        {
            get { return _prise; }
            set { _prise = value; }
        }
        private bool _ishot = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ishot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ishot
        {
            get { return _ishot; }
            set { _ishot = value; }
        }
        private bool _isusescore = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isusescore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isusescore
        {
            get { return _isusescore; }
            set { _isusescore = value; }
        }
        private uint _hotprise = default(uint);
		/// <summary>
		/// hotprise is left off the wire while it is 0. The value itself is not tied to ishot
		/// anywhere in this class.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hotprise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hotprise
        {
            get { return _hotprise; }
            set { _hotprise = value; }
        }
        private int _mount = default(int);
		/// <summary>
		/// mount is signed and always written, whereas the prices beside it are unsigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mount
        {
            get { return _mount; }
            set { _mount = value; }
        }
		private int _globalmount  = default(int);
		/// <summary>
		/// This field is declared after tag 8 but carries tag 17. protobuf-net orders output by
		/// tag, not by declaration, and its key (17 &lt;&lt; 3) = 136 takes two bytes, 0x88 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"globalmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int globalmount
		{
			get { return _globalmount; }
			set { _globalmount = value; }
		}
        private uint _buylimit = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"buylimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buylimit
        {
            get { return _buylimit; }
            set { _buylimit = value; }
        }
		private int _hotlimit = default(int);
		/// <summary>
		/// hotlimit is always written even though it sits among optional fields. Tag 21 gives the
		/// key 168, which also needs two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"hotlimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hotlimit
		{
			get { return _hotlimit; }
			set { _hotlimit = value; }
		}
		
        private int _kindid = default(int);
		/// <summary>
		/// kindid is signed and optional here, unlike the unsigned, always-written m_kindID of the
		/// list messages. Nothing in this code copies one into the other.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kindid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kindid
        {
            get { return _kindid; }
            set { _kindid = value; }
        }
        private uint _fatherID = default(uint);
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"fatherID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fatherID
        {
            get { return _fatherID; }
            set { _fatherID = value; }
        }
        private uint _position = default(uint);
		/// <summary>
		/// Tag 16 is the first tag whose key no longer fits in one byte: (16 &lt;&lt; 3) = 128
		/// encodes as 0x80 0x01.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _deadtime = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"deadtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int deadtime
        {
            get { return _deadtime; }
            set { _deadtime = value; }
        }
        private string _name = "";
		/// <summary>
		/// The initializer matches DefaultValue, so an unchanged name is omitted from the wire, and
		/// an absent tag 13 leaves the initializer in place.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _descripte = "";
		/// <summary>
		/// Strings are written as UTF-8 with a byte-length prefix. A two-character CJK text counts
		/// six bytes, not two, in that prefix.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"descripte", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string descripte
        {
            get { return _descripte; }
            set { _descripte = value; }
        }
        private string _iconurl = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iconurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconurl
        {
            get { return _iconurl; }
            set { _iconurl = value; }
        }
        private bool _isreduce = default(bool);
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"isreduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isreduce
        {
            get { return _isreduce; }
            set { _isreduce = value; }
        }
        private readonly global::System.Collections.Generic.List<GM_FashionPrise> _fashion = new global::System.Collections.Generic.List<GM_FashionPrise>();
		/// <summary>
		/// Like m_shop, this get-only list is created with the object and filled by appending. Its
		/// entries go out as repeated tag-19 sub-messages, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, Name=@"fashion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_FashionPrise> fashion
        {
            get { return _fashion; }
        }
        private int _isdown = default(int);
		/// <summary>
		/// isdown is an int rather than a bool, so any value passes through unchanged; only 0 is
		/// omitted.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"isdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isdown
        {
            get { return _isdown; }
            set { _isdown = value; }
        }

		private string _cornericon = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cornericon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cornericon
		{
			get { return _cornericon; }
			set { _cornericon = value; }
		}

		// 积分
		private uint _scoreprise = default(uint);
		/// <summary>
		/// scoreprise is a separate optional uint. This class does not link it to isusescore, which
		/// is sent independently.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"scoreprise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint scoreprise
		{
			get { return _scoreprise; }
			set { _scoreprise = value; }
		}
		// 扩展物品 套装
		private readonly global::System.Collections.Generic.List<int> _suititems = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked, each int gets its own tag-24 key of two bytes (192 → 0xC0 0x01). Three
		/// ids therefore cost at least nine bytes, and each negative id costs ten value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, Name=@"suititems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> suititems
		{
			get { return _suititems; }
		}

		// 类型
		private int _type = default(int);
		/// <summary>
		/// type is optional with default 0, so an entry whose type is 0 carries no tag 25 at all.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		// 是否绑定 
		private int _isbinding = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"isbinding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isbinding
		{
			get { return _isbinding; }
			set { _isbinding = value; }
		}

		// 剩余时间
		private int _lefttime = default(int);
		/// <summary>
		/// lefttime, roundtime and starttime are independent ints. Nothing here derives one from
		/// another, and each is omitted while it is 0.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lefttime
		{
			get { return _lefttime; }
			set { _lefttime = value; }
		}

		// 持续时间
		private int _roundtime = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"roundtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roundtime
		{
			get { return _roundtime; }
			set { _roundtime = value; }
		}

		// 起始时间
		private int _starttime = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int starttime
		{
			get { return _starttime; }
			set { _starttime = value; }
		}

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The unknown-field slot lets tags added by a newer sender pass through this entry
        /// unchanged when it is re-serialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
