#pragma warning disable 1591, 0612, 3021

namespace PBMessage
{

    /// <summary>
    /// Its tags are 2, 5, 7 and 8, so an incoming field numbered 1, 3, 4 or 6 matches no property
    /// and goes into extensionObject. Changing a tag number breaks exchange with any peer that
    /// still uses the old number. Renaming a property or its Name does not change the bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PostExtendResult")]
    public class GM_PostExtendResult : global::ProtoBuf.IExtensible
    {
        public GM_PostExtendResult() {}
        
        /// <summary>
        /// A uint with TwosComplement is written as a plain varint: values up to 127 take one byte,
        /// 300 becomes 0xAC 0x02, and uint.MaxValue takes five bytes.
        /// </summary>
        private uint _vipexp;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, so the key byte
        /// (2&lt;&lt;3)|0 = 0x10 and a 0x00 value are always emitted. A receiver therefore cannot
        /// tell an unset property from one set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint vipexp
        {
            get { return _vipexp; }
            set { _vipexp = value; }
        }
        private uint _expcard;
        /// <summary>
        /// The key for tag 5 is (5&lt;&lt;3)|0 = 0x28. Tags 1 to 15 fit the key in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"expcard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint expcard
        {
            get { return _expcard; }
            set { _expcard = value; }
        }
        private uint _activeexp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"activeexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint activeexp
        {
            get { return _activeexp; }
            set { _activeexp = value; }
        }
        private uint _assignexp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"assignexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint assignexp
        {
            get { return _assignexp; }
            set { _assignexp = value; }
        }
        /// <summary>
        /// Starts null and is only created on demand by Extensible.GetExtensionObject. Once the
        /// deserializer meets a tag with no matching property, it stores the raw field here, so
        /// re-serializing the object writes that field back out instead of dropping it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. It passes the field by ref so the helper can allocate an extension when
        /// createIfMissing is true and store it in this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Carries a single required uint at tag 1, so even an untouched instance serializes to two
    /// bytes: 0x08 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RequestPVP")]
    public class GM_RequestPVP : global::ProtoBuf.IExtensible
    {
        public GM_RequestPVP() {}
        
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Holds one required uint at tag 1. Its encoding is identical to GM_RequestPVP's, so the bytes
    /// alone do not say which message was sent; the receiver must know the type in advance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RequestFBUnlock")]
    public class GM_RequestFBUnlock : global::ProtoBuf.IExtensible
    {
        public GM_RequestFBUnlock() {}
        
        private uint _chapterid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Appears as an element of GM_FBUnlockReturn's two lists. Each element is written there as a
    /// length-prefixed sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_UnlockState")]
    public class GM_UnlockState : global::ProtoBuf.IExtensible
    {
        public GM_UnlockState() {}
        
        private uint _fbtypeid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }
        /// <summary>
        /// Required like fbtypeid, so every list element carries both tag 1 and tag 2 even when
        /// they hold 0.
        /// </summary>
        private uint _unlockstate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unlockstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unlockstate
        {
            get { return _unlockstate; }
            set { _unlockstate = value; }
        }
        /// <summary>
        /// The list is created once and has no setter. Deserialization adds into it, so merging
        /// into an already-filled instance appends rather than replaces, and callers change it only
        /// with Add or Clear. It is not packed: each entry gets its own key 0x18, and a negative
        /// entry such as -1 costs ten bytes because TwosComplement sign-extends it to 64 bits.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _rankrecord = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"rankrecord", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> rankrecord
        {
            get { return _rankrecord; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Declares tag 2 before tag 1, but the wire order is still unlockstate (1), unlocksum (2),
    /// then laststate (3). The unlocksum value is set independently, and nothing here keeps it
    /// equal to either list's count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_FBUnlockReturn")]
    public class GM_FBUnlockReturn : global::ProtoBuf.IExtensible
    {
        public GM_FBUnlockReturn() {}
        
        private uint _unlocksum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unlocksum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint unlocksum
        {
            get { return _unlocksum; }
            set { _unlocksum = value; }
        }
        /// <summary>
        /// Each item is written as a length-delimited sub-message with key (1&lt;&lt;3)|2 = 0x0A.
        /// An empty list writes nothing, and on receipt this list simply stays empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_UnlockState> _unlockstate = new global::System.Collections.Generic.List<GM_UnlockState>();
        [global::ProtoBuf.ProtoMember(1, Name=@"unlockstate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_UnlockState> unlockstate
        {
            get { return _unlockstate; }
        }
  
        /// <summary>
        /// Uses the same element type as unlockstate, but key 0x1A (tag 3). Items from the two
        /// lists never mix, because the tag decides which list a decoded element joins.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_UnlockState> _laststate = new global::System.Collections.Generic.List<GM_UnlockState>();
        [global::ProtoBuf.ProtoMember(3, Name=@"laststate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_UnlockState> laststate
        {
            get { return _laststate; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Has seven required fields at tags 1 to 7, followed by seven optional ones at tags 8 to 14.
    /// The optional ones are omitted whenever they hold 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_PetInfoTran")]
    public class GM_PetInfoTran : global::ProtoBuf.IExtensible
    {
        public GM_PetInfoTran() {}
        
        /// <summary>
        /// A long varint: non-negative values up to 127 take one byte, while any negative value
        /// takes the full ten bytes.
        /// </summary>
        private long _gmid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private int _petid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int petid
        {
            get { return _petid; }
            set { _petid = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Starts null until assigned. Protobuf-net writes a string as a length-prefixed UTF-8 run
        /// under key (4&lt;&lt;3)|2 = 0x22.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _curexp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"curexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curexp
        {
            get { return _curexp; }
            set { _curexp = value; }
        }
        private int _advance;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"advance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int advance
        {
            get { return _advance; }
            set { _advance = value; }
        }
        private int _isfight;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isfight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isfight
        {
            get { return _isfight; }
            set { _isfight = value; }
        }
        /// <summary>
        /// With IsRequired = false and DefaultValue(0), protobuf-net skips the field when it is 0
        /// and leaves it at 0 when it is absent. The initializer must match the attribute: if they
        /// differed, a value equal to DefaultValue would be omitted and the receiver would see the
        /// initializer instead.
        /// </summary>
        private int _onefeed = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"onefeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int onefeed
        {
            get { return _onefeed; }
            set { _onefeed = value; }
        }
        private int _twofeed = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"twofeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int twofeed
        {
            get { return _twofeed; }
            set { _twofeed = value; }
        }
        /// <summary>
        /// Follows the same optional rule at tag 10. Setting it to 0 is indistinguishable on the
        /// wire from never setting it.
        /// </summary>
        private int _thrfeed = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"thrfeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int thrfeed
        {
            get { return _thrfeed; }
            set { _thrfeed = value; }
        }
        private int _foufeed = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"foufeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int foufeed
        {
            get { return _foufeed; }
            set { _foufeed = value; }
        }
        private int _fivefeed = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fivefeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fivefeed
        {
            get { return _fivefeed; }
            set { _fivefeed = value; }
        }
        private int _sixfeed = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sixfeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sixfeed
        {
            get { return _sixfeed; }
            set { _sixfeed = value; }
        }
        /// <summary>
        /// Tag 14 still yields a one-byte key, (14&lt;&lt;3)|0 = 0x70. A tag of 16 or more would
        /// need two bytes.
        /// </summary>
        private int _feedlv = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"feedlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int feedlv
        {
            get { return _feedlv; }
            set { _feedlv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Mixes opaque byte arrays, scalars, int lists and nested GM_PetInfoTran items. Lists of it
    /// are carried by GM_PVPDataTran, GM_PVEDataTran and GM_FBPlayerInfoChange.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RoleInfoTran")]
    public class GM_RoleInfoTran : global::ProtoBuf.IExtensible
    {
        public GM_RoleInfoTran() {}
        
        /// <summary>
        /// Written length-delimited under key 0x0A and copied as raw bytes. This class never
        /// interprets the contents, so their layout is agreed between the caller that fills them
        /// and the one that reads them.
        /// </summary>
        private byte[] _fullinfoData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fullinfoData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] fullinfoData
        {
            get { return _fullinfoData; }
            set { _fullinfoData = value; }
        }
        /// <summary>
        /// Each array becomes its own length-delimited entry under key 0x12, in list order. A
        /// zero-length array still produces an entry with length 0.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _skillinfoData = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(2, Name=@"skillinfoData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> skillinfoData
        {
            get { return _skillinfoData; }
        }
  
        /// <summary>
        /// Same encoding as skillinfoData but under tag 3 (key 0x1A), so the two byte lists stay
        /// separate on decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _buffinfoData = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(3, Name=@"buffinfoData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> buffinfoData
        {
            get { return _buffinfoData; }
        }
  
        private int _equipId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        /// <summary>
        /// Unpacked ints: each entry repeats key 0x28, so five entries of small values cost ten
        /// bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _fashionInfo = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> fashionInfo
        {
            get { return _fashionInfo; }
        }
  
        /// <summary>
        /// Starts null until assigned, as does name in GM_PetInfoTran.
        /// </summary>
        private string _gangName;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gangName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gangName
        {
            get { return _gangName; }
            set { _gangName = value; }
        }
        private int _titleId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }
        private int _viplv;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int viplv
        {
            get { return _viplv; }
            set { _viplv = value; }
        }
        /// <summary>
        /// Each pet is serialized as a nested message under key 0x4A. The required/optional rules
        /// of GM_PetInfoTran apply inside each one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_PetInfoTran> _petInfo = new global::System.Collections.Generic.List<GM_PetInfoTran>();
        [global::ProtoBuf.ProtoMember(9, Name=@"petInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_PetInfoTran> petInfo
        {
            get { return _petInfo; }
        }
  
        /// <summary>
        /// This begins the optional block at tags 10 to 14. Each of these ints is left off the wire
        /// when it is 0, which keeps a role with no such data smaller.
        /// </summary>
        private int _firstBattle = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"firstBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstBattle
        {
            get { return _firstBattle; }
            set { _firstBattle = value; }
        }
        private int _topFightData = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"topFightData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topFightData
        {
            get { return _topFightData; }
            set { _topFightData = value; }
        }
        private int _equipforgelv = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"equipforgelv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipforgelv
        {
            get { return _equipforgelv; }
            set { _equipforgelv = value; }
        }
        private int _equipproperty = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"equipproperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipproperty
        {
            get { return _equipproperty; }
            set { _equipproperty = value; }
        }
        private int _equipenchant = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"equipenchant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipenchant
        {
            get { return _equipenchant; }
            set { _equipenchant = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Pairs a uint at tag 1 and an int at tag 2 with a repeated GM_RoleInfoTran at tag 3. The list
    /// can be empty, in which case only the two scalars are sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_PVPDataTran")]
    public class GM_PVPDataTran : global::ProtoBuf.IExtensible
    {
        public GM_PVPDataTran() {}
        
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        /// <summary>
        /// Signed, so a negative value costs ten bytes, while 0 to 127 take one.
        /// </summary>
        private int _camps;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"camps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int camps
        {
            get { return _camps; }
            set { _camps = value; }
        }
        /// <summary>
        /// Read-only like every list here. Repeated deserialization into the same object appends
        /// more roles rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_RoleInfoTran> _roleInfoTran = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        [global::ProtoBuf.ProtoMember(3, Name=@"roleInfoTran", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran
        {
            get { return _roleInfoTran; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Declared in the order 1, 3, 4, 2, 5, 6, 7, but encoded in tag order, so fbID is written
    /// second on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_PVEDataTran")]
    public class GM_PVEDataTran : global::ProtoBuf.IExtensible
    {
        public GM_PVEDataTran() {}
        
        private uint _playerCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint playerCount
        {
            get { return _playerCount; }
            set { _playerCount = value; }
        }
        /// <summary>
        /// Nothing in this class ties this list's count to filename's. Each list is encoded and
        /// decoded on its own.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _fbTypeID = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(3, Name=@"fbTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> fbTypeID
        {
            get { return _fbTypeID; }
        }
  
        /// <summary>
        /// Each string is its own length-prefixed entry under key 0x22. Empty strings still take an
        /// entry of length 0.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _filename = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> filename
        {
            get { return _filename; }
        }
  
        /// <summary>
        /// Tag 2 sits between playerCount and fbTypeID on the wire despite being declared after
        /// them.
        /// </summary>
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private uint _fbLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"fbLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbLevel
        {
            get { return _fbLevel; }
            set { _fbLevel = value; }
        }
        /// <summary>
        /// Uses tag 6 here, while GM_PVPDataTran uses tag 3 and GM_FBPlayerInfoChange uses tag 2
        /// for the same element type. A role list therefore cannot be read with the wrong message
        /// class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_RoleInfoTran> _roleInfoTran = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        [global::ProtoBuf.ProtoMember(6, Name=@"roleInfoTran", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran
        {
            get { return _roleInfoTran; }
        }
        /// <summary>
        /// This is a required uint at tag 7, key 0x38.
        /// </summary>
        private uint _battletype;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint battletype
        {
            get { return _battletype; }
            set { _battletype = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Holds a required uint at tag 1 plus a GM_RoleInfoTran list at tag 2. If the list is empty,
    /// the message is just the two bytes for fbID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_FBPlayerInfoChange")]
    public class GM_FBPlayerInfoChange : global::ProtoBuf.IExtensible
    {
        public GM_FBPlayerInfoChange() {}
        
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private readonly global::System.Collections.Generic.List<GM_RoleInfoTran> _roleInfoTran = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
        [global::ProtoBuf.ProtoMember(2, Name=@"roleInfoTran", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran
        {
            get { return _roleInfoTran; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Declares roleID (tag 3) before buffid (tag 2). The bytes still go out as fbID, buffid,
    /// roleID, bufftime.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyBuff_Add")]
    public class GM_NotifyBuff_Add : global::ProtoBuf.IExtensible
    {
        public GM_NotifyBuff_Add() {}
        
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        /// <summary>
        /// Tag 2 here and in GM_NotifyBuff_Remove. Because both messages share tags 1 to 3 with the
        /// same types, their common fields encode identically.
        /// </summary>
        private uint _buffid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buffid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buffid
        {
            get { return _buffid; }
            set { _buffid = value; }
        }
        /// <summary>
        /// This is a required uint at tag 4, so 0 is still sent, as 0x20 0x00.
        /// </summary>
        private uint _bufftime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"bufftime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint bufftime
        {
            get { return _bufftime; }
            set { _bufftime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Matches GM_NotifyBuff_Add without tag 4. Decoding an Add payload with this class would put
    /// bufftime into extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyBuff_Remove")]
    public class GM_NotifyBuff_Remove : global::ProtoBuf.IExtensible
    {
        public GM_NotifyBuff_Remove() {}
        
        private uint _fbID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        private uint _buffid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buffid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint buffid
        {
            get { return _buffid; }
            set { _buffid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_ReliveReturn")]
    public class GM_ReliveReturn : global::ProtoBuf.IExtensible
    {
        public GM_ReliveReturn() {}
        
        /// <summary>
        /// A required int: 0 to 127 take one byte, and a negative result takes ten.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Combines a 32-bit int, a 64-bit long, a uint and another int, all as varints under tags 1 to
    /// 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_UseSkill")]
    public class GM_UseSkill : global::ProtoBuf.IExtensible
    {
        public GM_UseSkill() {}
        
        private int _skillid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        /// <summary>
        /// A long varint: a value needing more than 35 bits takes six or more bytes, up to ten for
        /// negatives.
        /// </summary>
        private long _timet;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long timet
        {
            get { return _timet; }
            set { _timet = value; }
        }
        private uint _fbid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        /// <summary>
        /// Typed int here but uint in GM_NotifyBuff_Add and GM_NotifyBuff_Remove. For values 0 to
        /// int.MaxValue both types produce the same varint bytes.
        /// </summary>
        private int _roleid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyWaveInfo")]
    public class GM_NotifyWaveInfo : global::ProtoBuf.IExtensible
    {
        public GM_NotifyWaveInfo() {}
        
        private int _bigwaveid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bigwaveid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bigwaveid
        {
            get { return _bigwaveid; }
            set { _bigwaveid = value; }
        }
        private int _smallwaveid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"smallwaveid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int smallwaveid
        {
            get { return _smallwaveid; }
            set { _smallwaveid = value; }
        }
        /// <summary>
        /// A bool is written as a varint 0 or 1 under key 0x18. Since it is required, false is
        /// still sent as 0x18 0x00.
        /// </summary>
        private bool _isbigwavestartorend;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isbigwavestartorend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isbigwavestartorend
        {
            get { return _isbigwavestartorend; }
            set { _isbigwavestartorend = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyHPMPChange")]
    public class GM_NotifyHPMPChange : global::ProtoBuf.IExtensible
    {
        public GM_NotifyHPMPChange() {}
        
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The property is named value, so within this class it must be reached as this.value to
        /// avoid clashing with a setter's implicit parameter.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            // Inside a setter, value is always the incoming argument, not this property, so the
            // line stores the assigned number in _value.
            set { _value = value; }
        }
        private int _roleid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// The wire name matches the property name, capital letters included. Only tag 4 matters to
        /// the encoded bytes.
        /// </summary>
        private int _CharacterType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CharacterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CharacterType
        {
            get { return _CharacterType; }
            set { _CharacterType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyBattleEndTime")]
    public class GM_NotifyBattleEndTime : global::ProtoBuf.IExtensible
    {
        public GM_NotifyBattleEndTime() {}
        
        /// <summary>
        /// A required signed int, so a negative value is sent as ten bytes and 0 as 0x08 0x00.
        /// </summary>
        private int _timelast;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"timelast", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timelast
        {
            get { return _timelast; }
            set { _timelast = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore 1591, 0612, 3021
