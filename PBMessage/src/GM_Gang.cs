/*
 * Plain data contracts for protobuf-net, covering gang shop items, ore stock, logs, rankings,
 * prizes, invitations, introductions, donation ranks and life-tree rewards. They have no logic
 * beyond property getters and setters, and each property maps to a fixed protobuf tag number.
 * Container messages pair a required id or count with a repeated list of small item messages. Each
 * class keeps a private extension object, so fields it does not recognise are held rather than
 * dropped. Required members are written even when zero; optional ones are left out when they equal
 * their declared default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace PBMessage
{
   [Serializable, ProtoContract(Name=@"GM_GangItem")]
  public partial class GM_GangItem : IExtensible
  {
    /// <summary>
    /// The field is encoded as a plain varint under tag 1, so size grows with magnitude: 5 takes
    /// one byte, 300 takes two, and any negative value takes ten.
    /// </summary>
    private int _itemId;
    /// <summary>
    /// Because the member is required, protobuf-net writes it even when it holds 0, so the receiver
    /// sees an explicit zero rather than an absent field.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    public int itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    private int _price;
    [ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private int _lvRequest;
    [ProtoMember(3, IsRequired = true, Name=@"lvRequest", DataFormat = DataFormat.TwosComplement)]
    public int lvRequest
    {
      get { return _lvRequest; }
      set { _lvRequest = value; }
    }
    /// <summary>
    /// Holds wire fields whose tag matches no member here. It stays null until protobuf-net asks
    /// for it with createIfMissing true, and its contents are written back on serialization.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through IExtensible.
    /// The helper creates the extension into the field by ref on first demand, then returns it;
    /// with createIfMissing false and nothing stored, it returns null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [Serializable, ProtoContract(Name=@"GM_GangShop")]
  public partial class GM_GangShop : IExtensible
  {
    /// <summary>
    /// This is a 64-bit id encoded as a varint: values up to 127 take one byte, and larger
    /// non-negative values take up to ten.
    /// </summary>
    private long _gmid;
    [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    /// <summary>
    /// The list is created once and never replaced, so shopItem is never null. protobuf-net fills a
    /// repeated member by adding to the list the getter returns, which is why no setter is needed;
    /// merging into an existing instance appends to what is already there.
    /// </summary>
    private readonly List<GM_GangItem> _shopItem = new List<GM_GangItem>();
    /// <summary>
    /// Each GM_GangItem is written as its own length-prefixed entry under tag 2. An empty list
    /// writes nothing and reads back as an empty list.
    /// </summary>
    [ProtoMember(2, Name=@"shopItem", DataFormat = DataFormat.Default)]
    public List<GM_GangItem> shopItem
    {
      get { return _shopItem; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [Serializable, ProtoContract(Name=@"GM_GangOre")]
  public partial class GM_GangOre : IExtensible
  {
    /// <summary>
    /// All five ore members are required ints, so every entry in the depot list carries all of them
    /// on the wire, including zeros.
    /// </summary>
    private int _type;
    [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// num and maxNum are independent fields; nothing in this class checks one against the other.
    /// </summary>
    private int _num;
    [ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _maxNum;
    [ProtoMember(3, IsRequired = true, Name=@"maxNum", DataFormat = DataFormat.TwosComplement)]
    public int maxNum
    {
      get { return _maxNum; }
      set { _maxNum = value; }
    }
    private int _price;
    [ProtoMember(4, IsRequired = true, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private int _richies;
    [ProtoMember(5, IsRequired = true, Name=@"richies", DataFormat = DataFormat.TwosComplement)]
    public int richies
    {
      get { return _richies; }
      set { _richies = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [Serializable, ProtoContract(Name=@"GM_GangOreDepot")]
  public partial class GM_GangOreDepot : IExtensible
  {
    /// <summary>
    /// Same layout as GM_GangShop: a required long id at tag 1 and a repeated sub-message list at
    /// tag 2.
    /// </summary>
    private long _gmid;
    [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    /// <summary>
    /// The list is read-only and starts empty; deserialization adds GM_GangOre entries in the order
    /// they appear on the wire.
    /// </summary>
    private readonly List<GM_GangOre> _ore = new List<GM_GangOre>();
    [ProtoMember(2, Name=@"ore", DataFormat = DataFormat.Default)]
    public List<GM_GangOre> ore
    {
      get { return _ore; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [Serializable, ProtoContract(Name=@"GM_GangLog")]
    public partial class GM_GangLog : IExtensible
    {
        /// <summary>
        /// Unlike the optional strings elsewhere in this file, this required string has no
        /// initializer, so a new GM_GangLog holds null here until it is set.
        /// </summary>
        private string _log;
        [ProtoMember(1, IsRequired = true, Name=@"log", DataFormat = DataFormat.Default)]
        public string log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// The time is carried as text, not a numeric timestamp; this class does no parsing or
        /// formatting of it.
        /// </summary>
        private string _time;
        [ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = DataFormat.Default)]
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_AllGangLog")]
    public partial class GM_AllGangLog : IExtensible
    {
        /// <summary>
        /// This is the id for the whole log batch; the individual GM_GangLog entries carry no id of
        /// their own.
        /// </summary>
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        /// <summary>
        /// Entries keep their wire order, because protobuf-net adds them to the list one by one as
        /// it reads.
        /// </summary>
        private readonly List<GM_GangLog> _logs = new List<GM_GangLog>();
        [ProtoMember(2, Name=@"logs", DataFormat = DataFormat.Default)]
        public List<GM_GangLog> logs
        {
            get { return _logs; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_GangRankInfo")]
    public partial class GM_GangRankInfo : IExtensible
    {
        /// <summary>
        /// Tag numbers in this class do not follow declaration order (6, 2, 4, 5, 1). Fields are
        /// matched by tag, so reordering declarations is harmless, but changing a number breaks
        /// agreement with the peer. No member uses tag 3, so an incoming field 3 goes to the
        /// extension object.
        /// </summary>
        private int _m_place;
        [ProtoMember(6, IsRequired = true, Name=@"m_place", DataFormat = DataFormat.TwosComplement)]
        public int m_place
        {
            get { return _m_place; }
            set { _m_place = value; }
        }

        /// <summary>
        /// This required string has no initializer and starts null on a new instance.
        /// </summary>
        private string _m_gangName;
        [ProtoMember(2, IsRequired = true, Name=@"m_gangName", DataFormat = DataFormat.Default)]
        public string m_gangName
        {
            get { return _m_gangName; }
            set { _m_gangName = value; }
        }

        private int _m_level;
        [ProtoMember(4, IsRequired = true, Name=@"m_level", DataFormat = DataFormat.TwosComplement)]
        public int m_level
        {
            get { return _m_level; }
            set { _m_level = value; }
        }

        private int _m_value;
        [ProtoMember(5, IsRequired = true, Name=@"m_value", DataFormat = DataFormat.TwosComplement)]
        public int m_value
        {
            get { return _m_value; }
            set { _m_value = value; }
        }

        private int _m_people;
        /// <summary>
        /// Tag 1 belongs to m_people even though it is declared last.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"m_people", DataFormat = DataFormat.TwosComplement)]
        public int m_people
        {
            get { return _m_people; }
            set { _m_people = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_GangRank")]
    public partial class GM_GangRank : IExtensible
    {
        /// <summary>
        /// count is its own required field and is not computed from gangrank. Nothing here ties it
        /// to gangrank.Count, so a sender sets both.
        /// </summary>
        private int _count;
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Repeated rank rows under tag 2; an empty list writes nothing.
        /// </summary>
        private readonly List<GM_GangRankInfo> _gangrank = new List<GM_GangRankInfo>();
        [ProtoMember(2, Name=@"gangrank", DataFormat = DataFormat.Default)]
        public List<GM_GangRankInfo> gangrank
        {
            get { return _gangrank; }
        }

        /// <summary>
        /// This member is optional with default 0. protobuf-net skips writing it when it is 0, and
        /// a reader that finds it absent leaves it at 0, so 0 and "absent" look the same to the
        /// receiver.
        /// </summary>
        private int _m_myGangRank;
        [ProtoMember(3, IsRequired = false, Name=@"m_myGangRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int m_myGangRank
        {
            get { return _m_myGangRank; }
            set { _m_myGangRank = value; }
        }

        /// <summary>
        /// The field is initialized to the same "" named in DefaultValue, so a fresh instance
        /// already holds the default and an unset name is not written.
        /// </summary>
        private string _m_myGangName = "";
        [ProtoMember(4, IsRequired = false, Name=@"m_myGangName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string m_myGangName
        {
            get { return _m_myGangName; }
            set { _m_myGangName = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_ActivePrizesReturn")]
    public partial class GM_ActivePrizesReturn : IExtensible
    {
        /// <summary>
        /// This is a required int at tag 1; the class gives no meaning to particular values.
        /// </summary>
        private int _signFlag;
        [ProtoMember(1, IsRequired = true, Name = @"signFlag", DataFormat = DataFormat.TwosComplement)]
        public int signFlag
        {
            get { return _signFlag; }
            set { _signFlag = value; }
        }
        /// <summary>
        /// getNum here sits at tag 2, while GM_GetPrize carries a field of the same name at tag 3.
        /// Tags only have meaning within their own message.
        /// </summary>
        private int _getNum;
        [ProtoMember(2, IsRequired = true, Name = @"getNum", DataFormat = DataFormat.TwosComplement)]
        public int getNum
        {
            get { return _getNum; }
            set { _getNum = value; }
        }
        /// <summary>
        /// The element type GM_ActivePrize is declared further down; C# resolves it within the
        /// namespace regardless of declaration order.
        /// </summary>
        private readonly List<GM_ActivePrize> _PrizeList = new List<GM_ActivePrize>();
        [ProtoMember(3, Name = @"PrizeList", DataFormat = DataFormat.Default)]
        public List<GM_ActivePrize> PrizeList
        {
            get { return _PrizeList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_ActivePrize")]
    public partial class GM_ActivePrize : IExtensible
    {
        /// <summary>
        /// Wrapping a single id in its own message lets it appear as a length-prefixed entry in
        /// PrizeList. Any extra fields a peer adds to it land in the extension object.
        /// </summary>
        private int _prizeId;
        [ProtoMember(1, IsRequired = true, Name = @"prizeId", DataFormat = DataFormat.TwosComplement)]
        public int prizeId
        {
            get { return _prizeId; }
            set { _prizeId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_GetPrize")]
    public partial class GM_GetPrize : IExtensible
    {
        /// <summary>
        /// This is a required string with no initializer, so it starts null.
        /// </summary>
        private string _prizeResult;
        [ProtoMember(1, IsRequired = true, Name = @"prizeResult", DataFormat = DataFormat.Default)]
        public string prizeResult
        {
            get { return _prizeResult; }
            set { _prizeResult = value; }
        }
        /// <summary>
        /// GM_SignResult also carries currentDegree, but at tag 1 rather than 2. Each message is
        /// decoded by its own tags, so the two cannot be read as each other.
        /// </summary>
        private int _currentDegree;
        [ProtoMember(2, IsRequired = true, Name = @"currentDegree", DataFormat = DataFormat.TwosComplement)]
        public int currentDegree
        {
            get { return _currentDegree; }
            set { _currentDegree = value; }
        }
        private int _getNum;
        [ProtoMember(3, IsRequired = true, Name = @"getNum", DataFormat = DataFormat.TwosComplement)]
        public int getNum
        {
            get { return _getNum; }
            set { _getNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_SignResult")]
    public partial class GM_SignResult : IExtensible
    {
        /// <summary>
        /// This is the only data member, so the encoded message is just this varint under tag 1
        /// plus any extension data.
        /// </summary>
        private int _currentDegree;
        [ProtoMember(1, IsRequired = true, Name = @"currentDegree", DataFormat = DataFormat.TwosComplement)]
        public int currentDegree
        {
            get { return _currentDegree; }
            set { _currentDegree = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_InviteData")]
    public partial class GM_InviteData : IExtensible
    {
        /// <summary>
        /// Every member except operId is optional with a default. A sender can fill only the fields
        /// it needs, and unset ones cost no bytes.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// The field starts at "", matching its DefaultValue, so an unset name is not written.
        /// </summary>
        private string _roleName = "";
        [ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// The typed DefaultValue form yields a long 0 rather than an int 0. That way the default
        /// matches the property type when protobuf-net compares the two to decide whether to write
        /// the member.
        /// </summary>
        private long _gangGmid;
        [ProtoMember(3, IsRequired = false, Name=@"gangGmid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(typeof(long), "0")]
        public long gangGmid
        {
            get { return _gangGmid; }
            set { _gangGmid = value; }
        }

        private string _gangName = "";
        [ProtoMember(4, IsRequired = false, Name=@"gangName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gangName
        {
            get { return _gangName; }
            set { _gangName = value; }
        }

        /// <summary>
        /// operId is the one required member of this message, so it is always written, even as 0.
        /// </summary>
        private int _operId;
        [ProtoMember(5, IsRequired = true, Name=@"operId", DataFormat = DataFormat.TwosComplement)]
        public int operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        /// <summary>
        /// operName is optional and defaults to ""; a receiver reading an invite without it gets ""
        /// here, not null.
        /// </summary>
        private string _operName = "";
        [ProtoMember(6, IsRequired = false, Name=@"operName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_AllInviteData")]
    public partial class GM_AllInviteData : IExtensible
    {
        /// <summary>
        /// As in GM_GangRank, count is set separately and is not derived from invites.
        /// </summary>
        private int _count;
        [ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// The invite list is read-only and starts empty; each GM_InviteData is added as it is
        /// read.
        /// </summary>
        private readonly List<GM_InviteData> _invites = new List<GM_InviteData>();
        [ProtoMember(2, Name=@"invites", DataFormat = DataFormat.Default)]
        public List<GM_InviteData> invites
        {
            get { return _invites; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_refuseRequest")]
    public partial class GM_refuseRequest : IExtensible
    {
        /// <summary>
        /// roleId and gangGmid are both required, so they are written even when 0.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private long _gangGmid;
        [ProtoMember(2, IsRequired = true, Name = @"gangGmid", DataFormat = DataFormat.TwosComplement)]
        public long gangGmid
        {
            get { return _gangGmid; }
            set { _gangGmid = value; }
        }

        /// <summary>
        /// flag is optional with default 0: a value of 0 is omitted on the wire and reads back as
        /// 0.
        /// </summary>
        private int _flag;
        [ProtoMember(3, IsRequired = false, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_GangIntroduction")]
    public partial class GM_GangIntroduction : IExtensible
    {
        /// <summary>
        /// gangLevel is optional, while gangMembers, gangLeader and gangNotice are required. Tags
        /// here run 1 to 7 in declaration order.
        /// </summary>
        private int _gangLevel;
        [ProtoMember(1, IsRequired = false, Name=@"gangLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gangLevel
        {
            get { return _gangLevel; }
            set { _gangLevel = value; }
        }

        private int _gangMembers;
        [ProtoMember(2, IsRequired = true, Name=@"gangMembers", DataFormat = DataFormat.TwosComplement)]
        public int gangMembers
        {
            get { return _gangMembers; }
            set { _gangMembers = value; }
        }

        /// <summary>
        /// This required string has no initializer and stays null until set.
        /// </summary>
        private string _gangLeader;
        [ProtoMember(3, IsRequired = true, Name=@"gangLeader", DataFormat = DataFormat.Default)]
        public string gangLeader
        {
            get { return _gangLeader; }
            set { _gangLeader = value; }
        }

        /// <summary>
        /// The notice is a free-form required string; no length or content rule is applied here.
        /// </summary>
        private string _gangNotice;
        [ProtoMember(4, IsRequired = true, Name=@"gangNotice", DataFormat = DataFormat.Default)]
        public string gangNotice
        {
            get { return _gangNotice; }
            set { _gangNotice = value; }
        }

        /// <summary>
        /// This optional string starts at "", so it is omitted until given another value.
        /// </summary>
        private string _gangName = "";
        [ProtoMember(5, IsRequired = false, Name=@"gangName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gangName
        {
            get { return _gangName; }
            set { _gangName = value; }
        }

        /// <summary>
        /// maxMembers and gangRank both default to 0 and are left off the wire when 0.
        /// </summary>
        private int _maxMembers;
        [ProtoMember(6, IsRequired = false, Name=@"maxMembers", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int maxMembers
        {
            get { return _maxMembers; }
            set { _maxMembers = value; }
        }

        private int _gangRank;
        [ProtoMember(7, IsRequired = false, Name=@"gangRank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gangRank
        {
            get { return _gangRank; }
            set { _gangRank = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_AllPresent")]
    public partial class GM_AllPresent : IExtensible
    {
        /// <summary>
        /// This message holds nothing but the list. With no entries and no extension data, it
        /// serializes to an empty payload and is still a valid message.
        /// </summary>
        private readonly List<GM_GangPresentRank> _ranks = new List<GM_GangPresentRank>();
        [ProtoMember(1, Name = @"ranks", DataFormat = DataFormat.Default)]
        public List<GM_GangPresentRank> ranks
        {
            get { return _ranks; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_GangPresentRank")]
    public partial class GM_GangPresentRank : IExtensible
    {
        /// <summary>
        /// All four members are required, so each rank row always carries rank, name, job and
        /// present.
        /// </summary>
        private int _rank;
        [ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// This is a required string with no initializer, so it starts null.
        /// </summary>
        private string _name;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _job;
        [ProtoMember(3, IsRequired = true, Name = @"job", DataFormat = DataFormat.TwosComplement)]
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }
        private int _present;
        [ProtoMember(4, IsRequired = true, Name = @"present", DataFormat = DataFormat.TwosComplement)]
        public int present
        {
            get { return _present; }
            set { _present = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_PresentResult")]
    public partial class GM_PresentResult : IExtensible
    {
        /// <summary>
        /// Only result is required; the other five members default to 0 and are omitted when 0. A
        /// reply with just a result code still parses, with every other member at 0.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _present;
        [ProtoMember(2, IsRequired = false, Name=@"present", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int present
        {
            get { return _present; }
            set { _present = value; }
        }

        /// <summary>
        /// present and hisPresent are separate optional fields, each written only when non-zero.
        /// </summary>
        private int _hisPresent;
        [ProtoMember(3, IsRequired = false, Name=@"hisPresent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int hisPresent
        {
            get { return _hisPresent; }
            set { _hisPresent = value; }
        }

        private int _gangLv;
        [ProtoMember(4, IsRequired = false, Name=@"gangLv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gangLv
        {
            get { return _gangLv; }
            set { _gangLv = value; }
        }

        private int _gangExp;
        [ProtoMember(5, IsRequired = false, Name=@"gangExp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gangExp
        {
            get { return _gangExp; }
            set { _gangExp = value; }
        }

        private int _maxMember;
        [ProtoMember(6, IsRequired = false, Name=@"maxMember", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int maxMember
        {
            get { return _maxMember; }
            set { _maxMember = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GM_LifeTreeRewardInfo")]
    public partial class GM_LifeTreeRewardInfo : IExtensible
    {
        /// <summary>
        /// Each reward entry is a required pair of ints, both always written.
        /// </summary>
        private int _m_ObjId;
        [ProtoMember(1, IsRequired = true, Name = @"m_ObjId", DataFormat = DataFormat.TwosComplement)]
        public int m_ObjId
        {
            get { return _m_ObjId; }
            set { _m_ObjId = value; }
        }

        private int _m_ObjNum;
        [ProtoMember(2, IsRequired = true, Name = @"m_ObjNum", DataFormat = DataFormat.TwosComplement)]
        public int m_ObjNum
        {
            get { return _m_ObjNum; }
            set { _m_ObjNum = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name=@"GM_LifeTreeWatering_Return")]
    public partial class GM_LifeTreeWatering_Return : IExtensible
    {
        /// <summary>
        /// m_Result is required and written even when 0.
        /// </summary>
        private int _m_Result;
        [ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        /// <summary>
        /// The list is read-only and never null. Entries are appended in wire order, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly List<GM_LifeTreeRewardInfo> _m_ObjInfo = new List<GM_LifeTreeRewardInfo>();
        [ProtoMember(2, Name=@"m_ObjInfo", DataFormat = DataFormat.Default)]
        public List<GM_LifeTreeRewardInfo> m_ObjInfo
        {
            get { return _m_ObjInfo; }
        }

        /// <summary>
        /// m_DevoteVal is optional: 0 is not sent, and an absent field reads back as 0.
        /// </summary>
        private int _m_DevoteVal;
        [ProtoMember(3, IsRequired = false, Name=@"m_DevoteVal", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int m_DevoteVal
        {
            get { return _m_DevoteVal; }
            set { _m_DevoteVal = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
