/*
 * Declares protobuf-net data contracts that only carry values and do no work of their own. Each
 * class keeps private fields behind get/set properties, and each property has a ProtoMember number
 * that fixes where it sits on the wire. Several classes nest others as repeated fields: rank
 * entries in two list messages, tower records in the tower state, reward entries in a reward set,
 * and trade items in the trade contents. Collections are read-only properties created with the
 * object, so deserialisation fills the existing list instead of replacing it. Each class also
 * keeps a lazily created extension object that holds fields whose tags it does not recognise.
 */
namespace PBMessage {
    using ProtoBuf;
    using System;
    
    
    /// <summary>
    /// One rank entry, used by both GM_TopFightRank and SM_TopFightRankFull. All seven members are
    /// marked required, so protobuf-net writes every numeric one even when it is zero.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TopFightRankSingle")]
    public class GM_TopFightRankSingle : IExtensible {
        
        private uint _serverID;
        
        private uint _roleID;
        
        private string _name;
        
        private string _servername;
        
        private uint _score;
        
        private uint _proffession;
        
        private uint _vipLv;
        
        /// <summary>
        /// A uint with TwosComplement is a plain varint: 100 takes one byte, 300 takes two, and
        /// uint.MaxValue takes five, each plus one tag byte.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="serverID", DataFormat=DataFormat.TwosComplement)]
        public uint serverID {
            get {
                return this._serverID;
            }
            set {
                this._serverID = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="roleID", DataFormat=DataFormat.TwosComplement)]
        public uint roleID {
            get {
                return this._roleID;
            }
            set {
                this._roleID = value;
            }
        }
        
        /// <summary>
        /// Strings are written as a tag, a length and the UTF-8 bytes. For example, a three-letter
        /// ASCII name takes five bytes: tag byte 26, length byte 3, then the three letters.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
        public string name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="servername", DataFormat=DataFormat.Default)]
        public string servername {
            get {
                return this._servername;
            }
            set {
                this._servername = value;
            }
        }
        
        [ProtoMember(5, IsRequired=true, Name="score", DataFormat=DataFormat.TwosComplement)]
        public uint score {
            get {
                return this._score;
            }
            set {
                this._score = value;
            }
        }
        
        /// <summary>
        /// The wire knows this member only as tag 6. Renaming the C# property keeps binary
        /// compatibility as long as ProtoMember(6) stays; changing the number breaks peers that
        /// still use 6.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="proffession", DataFormat=DataFormat.TwosComplement)]
        public uint proffession {
            get {
                return this._proffession;
            }
            set {
                this._proffession = value;
            }
        }
        
        [ProtoMember(7, IsRequired=true, Name="vipLv", DataFormat=DataFormat.TwosComplement)]
        public uint vipLv {
            get {
                return this._vipLv;
            }
            set {
                this._vipLv = value;
            }
        }
        
        /// <summary>
        /// Starts null and is created only when GetExtensionObject is called with createIfMissing
        /// true, for example when the serializer meets an unknown tag while reading.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IExtensible
        /// reference. The field is passed by ref so the helper can create the extension object and
        /// store it back in place.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// A list of rank entries plus three required uints. The list is not required, so an empty list
    /// writes nothing, while the three uints are written even when zero.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TopFightRank")]
    public class GM_TopFightRank : IExtensible {
        
        /// <summary>
        /// Readonly and created with the object, so rankdata is never null. Callers add entries
        /// with rankdata.Add and cannot assign a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<GM_TopFightRankSingle> _rankdata = new System.Collections.Generic.List<GM_TopFightRankSingle>();
        
        private uint _myrank;
        
        private uint _myrankpercent;
        
        private uint _myrankscore;
        
        /// <summary>
        /// Each entry is written as its own tag-1 length-delimited record, in list order. Reading
        /// appends to the existing list, so deserialising into an instance that already holds
        /// entries keeps the old ones first.
        /// </summary>
        [ProtoMember(1, Name="rankdata", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_TopFightRankSingle> rankdata {
            get {
                return this._rankdata;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="myrank", DataFormat=DataFormat.TwosComplement)]
        public uint myrank {
            get {
                return this._myrank;
            }
            set {
                this._myrank = value;
            }
        }
        
        /// <summary>
        /// A uint holds no fraction, and nothing here scales the value between the field and the
        /// wire.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="myrankpercent", DataFormat=DataFormat.TwosComplement)]
        public uint myrankpercent {
            get {
                return this._myrankpercent;
            }
            set {
                this._myrankpercent = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="myrankscore", DataFormat=DataFormat.TwosComplement)]
        public uint myrankscore {
            get {
                return this._myrankscore;
            }
            set {
                this._myrankscore = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One reward tier: two required uint bounds, two independent repeated lists and a required
    /// flag. Nothing here checks that begin is at most end or that objectID and count have the same
    /// length; whatever the sender set is stored as is.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TopfightReward")]
    public class GM_TopfightReward : IExtensible {
        
        private uint _begin;
        
        private uint _end;
        
        /// <summary>
        /// The int elements use unpacked TwosComplement varints, so each element gets its own tag-3
        /// entry. A negative id such as -1 is sign-extended to 64 bits and costs ten bytes plus its
        /// tag.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _objectID = new System.Collections.Generic.List<int>();
        
        /// <summary>
        /// Each count is a separate tag-4 varint. For example, a count of 5 takes two bytes: tag
        /// byte 32 and value byte 5.
        /// </summary>
        private readonly System.Collections.Generic.List<uint> _count = new System.Collections.Generic.List<uint>();
        
        private bool _legend;
        
        [ProtoMember(1, IsRequired=true, Name="begin", DataFormat=DataFormat.TwosComplement)]
        public uint begin {
            get {
                return this._begin;
            }
            set {
                this._begin = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="end", DataFormat=DataFormat.TwosComplement)]
        public uint end {
            get {
                return this._end;
            }
            set {
                this._end = value;
            }
        }
        
        [ProtoMember(3, Name="objectID", DataFormat=DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> objectID {
            get {
                return this._objectID;
            }
        }
        
        [ProtoMember(4, Name="count", DataFormat=DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> count {
            get {
                return this._count;
            }
        }
        
        /// <summary>
        /// A bool goes out as a varint 0 or 1. Because it is required, false is still sent.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="legend", DataFormat=DataFormat.Default)]
        public bool legend {
            get {
                return this._legend;
            }
            set {
                this._legend = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Declaration order differs from tag order here: the list is tag 2 but declared last.
    /// protobuf-net writes members by tag number, so the wire carries instruction, then each tier,
    /// then specialReward and specialCount.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TopfightRewardAll")]
    public class GM_TopfightRewardAll : IExtensible {
        
        private readonly System.Collections.Generic.List<GM_TopfightReward> _topfightreward = new System.Collections.Generic.List<GM_TopfightReward>();
        
        private string _instruction;
        
        private uint _specialReward;
        
        private uint _specialCount;
        
        [ProtoMember(1, IsRequired=true, Name="instruction", DataFormat=DataFormat.Default)]
        public string instruction {
            get {
                return this._instruction;
            }
            set {
                this._instruction = value;
            }
        }
        
        /// <summary>
        /// Tags 1 to 4 are all taken in this class. A new member needs an unused number such as 5,
        /// because reusing one would clash with an existing member on readers.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="specialReward", DataFormat=DataFormat.TwosComplement)]
        public uint specialReward {
            get {
                return this._specialReward;
            }
            set {
                this._specialReward = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="specialCount", DataFormat=DataFormat.TwosComplement)]
        public uint specialCount {
            get {
                return this._specialCount;
            }
            set {
                this._specialCount = value;
            }
        }
        
        /// <summary>
        /// Each GM_TopfightReward is a nested tag-2 record, and its own tags 1 to 5 are scoped
        /// inside that record. They do not collide with this class's tags 1, 3 and 4.
        /// </summary>
        [ProtoMember(2, Name="topfightreward", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_TopfightReward> topfightreward {
            get {
                return this._topfightreward;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Holds only the repeated rank entries, under the same tag 1 and element type as
    /// GM_TopFightRank. Bytes from that message therefore decode here, and its tags 2 to 4 land in
    /// the extension object instead of being lost.
    /// </summary>
    [Serializable(), ProtoContract(Name="SM_TopFightRankFull")]
    public class SM_TopFightRankFull : IExtensible {
        
        private readonly System.Collections.Generic.List<GM_TopFightRankSingle> _rankdata = new System.Collections.Generic.List<GM_TopFightRankSingle>();
        
        [ProtoMember(1, Name="rankdata", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_TopFightRankSingle> rankdata {
            get {
                return this._rankdata;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One record with a required string, uint and bool. The string is stored as given, with no
    /// parsing or format check here.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_towerRecord")]
    public class GM_towerRecord : IExtensible {
        
        private string _challengedate;
        
        private uint _floor;
        
        private bool _result;
        
        [ProtoMember(1, IsRequired=true, Name="challengedate", DataFormat=DataFormat.Default)]
        public string challengedate {
            get {
                return this._challengedate;
            }
            set {
                this._challengedate = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="floor", DataFormat=DataFormat.TwosComplement)]
        public uint floor {
            get {
                return this._floor;
            }
            set {
                this._floor = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="result", DataFormat=DataFormat.Default)]
        public bool result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// The record list is tag 3 but declared after nowFloor, which is tag 4. On the wire the order
    /// is type, lastTime, every record, then nowFloor.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_towerinfo")]
    public class GM_towerinfo : IExtensible {
        
        private uint _type;
        
        private uint _lastTime;
        
        private readonly System.Collections.Generic.List<GM_towerRecord> _record = new System.Collections.Generic.List<GM_towerRecord>();
        
        private uint _nowFloor;
        
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public uint type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// A required uint written as a varint, so larger values take more bytes, up to five.
        /// Nothing here converts or checks it.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="lastTime", DataFormat=DataFormat.TwosComplement)]
        public uint lastTime {
            get {
                return this._lastTime;
            }
            set {
                this._lastTime = value;
            }
        }
        
        [ProtoMember(4, IsRequired=true, Name="nowFloor", DataFormat=DataFormat.TwosComplement)]
        public uint nowFloor {
            get {
                return this._nowFloor;
            }
            set {
                this._nowFloor = value;
            }
        }
        
        [ProtoMember(3, Name="record", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_towerRecord> record {
            get {
                return this._record;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// A single required uint. It matches the type member of GM_towerinfo in name and format, but
    /// nothing in this code links the two.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_requestTowerinfo")]
    public class GM_requestTowerinfo : IExtensible {
        
        private uint _type;
        
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public uint type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    [Serializable(), ProtoContract(Name="GM_requestTowerChallenge")]
    public class GM_requestTowerChallenge : IExtensible {
        
        private uint _type;
        
        /// <summary>
        /// Starts false, the same as its DefaultValue. A value the caller never sets is therefore
        /// left off the wire, and the receiving instance still reads false.
        /// </summary>
        private bool _usemoney = false;
        
        /// <summary>
        /// Where a field is placed in the class has no effect on the wire; only the ProtoMember
        /// tags decide the layout.
        /// </summary>
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public uint type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        /// <summary>
        /// With IsRequired=false and DefaultValue(false), tag 2 is written only when usemoney is
        /// true. Setting it to true adds two bytes: tag byte 16 and value byte 1.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(false), ProtoMember(2, IsRequired=false, Name="usemoney", DataFormat=DataFormat.Default)]
        public bool usemoney {
            get {
                return this._usemoney;
            }
            set {
                this._usemoney = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Both members are signed ints, unlike the uints in the ranking types. Values 0 to 127 take
    /// one byte, while any negative result or cost is sign-extended and takes ten.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TowerResult")]
    public class GM_TowerResult : IExtensible {
        
        private int _result;
        
        private int _cost;
        
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="cost", DataFormat=DataFormat.TwosComplement)]
        public int cost {
            get {
                return this._cost;
            }
            set {
                this._cost = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// floorNum is an int here, while the floor values in GM_towerinfo and GM_towerRecord are uint.
    /// Copying one of those across needs a cast; unchecked, 3000000000 becomes -1294967296.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_GotoNextFloor")]
    public class GM_GotoNextFloor : IExtensible {
        
        private int _floorNum;
        
        private int _sceneId;
        
        [ProtoMember(1, IsRequired=true, Name="floorNum", DataFormat=DataFormat.TwosComplement)]
        public int floorNum {
            get {
                return this._floorNum;
            }
            set {
                this._floorNum = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="sceneId", DataFormat=DataFormat.TwosComplement)]
        public int sceneId {
            get {
                return this._sceneId;
            }
            set {
                this._sceneId = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// cost is signed and required, so a zero cost is still written and nothing in the type stops a
    /// negative value.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_NotifyReliveFee")]
    public class GM_NotifyReliveFee : IExtensible {
        
        private int _cost;
        
        [ProtoMember(1, IsRequired=true, Name="cost", DataFormat=DataFormat.TwosComplement)]
        public int cost {
            get {
                return this._cost;
            }
            set {
                this._cost = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    [Serializable(), ProtoContract(Name="GM_TowerRelive")]
    public class GM_TowerRelive : IExtensible {
        
        private int _result;
        
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Refers to GM_nTowerReward, which is declared just below; C# resolves the type regardless of
    /// order. Each element is written as a nested tag-2 record after the required m_flag.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_nTowerAllReward")]
    public class GM_nTowerAllReward : IExtensible {
        
        private int _m_flag;
        
        private readonly System.Collections.Generic.List<GM_nTowerReward> _m_datas = new System.Collections.Generic.List<GM_nTowerReward>();
        
        [ProtoMember(1, IsRequired=true, Name="m_flag", DataFormat=DataFormat.TwosComplement)]
        public int m_flag {
            get {
                return this._m_flag;
            }
            set {
                this._m_flag = value;
            }
        }
        
        [ProtoMember(2, Name="m_datas", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_nTowerReward> m_datas {
            get {
                return this._m_datas;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One id and one number per element, both required ints. This keeps each pair together, unlike
    /// GM_TopfightReward, which splits ids and counts into two separate lists.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_nTowerReward")]
    public class GM_nTowerReward : IExtensible {
        
        private int _m_objid;
        
        private int _m_objnum;
        
        [ProtoMember(1, IsRequired=true, Name="m_objid", DataFormat=DataFormat.TwosComplement)]
        public int m_objid {
            get {
                return this._m_objid;
            }
            set {
                this._m_objid = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="m_objnum", DataFormat=DataFormat.TwosComplement)]
        public int m_objnum {
            get {
                return this._m_objnum;
            }
            set {
                this._m_objnum = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Three required ints with no relation enforced among them. Each is written under tags 1 to 3
    /// even when zero.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_InspireInfo")]
    public class GM_InspireInfo : IExtensible {
        
        private int _m_Inspire;
        
        private int _m_Diamond;
        
        private int _m_Promote;
        
        [ProtoMember(1, IsRequired=true, Name="m_Inspire", DataFormat=DataFormat.TwosComplement)]
        public int m_Inspire {
            get {
                return this._m_Inspire;
            }
            set {
                this._m_Inspire = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="m_Diamond", DataFormat=DataFormat.TwosComplement)]
        public int m_Diamond {
            get {
                return this._m_Diamond;
            }
            set {
                this._m_Diamond = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="m_Promote", DataFormat=DataFormat.TwosComplement)]
        public int m_Promote {
            get {
                return this._m_Promote;
            }
            set {
                this._m_Promote = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    [Serializable(), ProtoContract(Name="GM_RequestTrade")]
    public class GM_RequestTrade : IExtensible {
        
        private int _peerid;
        
        /// <summary>
        /// The initialiser and the property's DefaultValue attribute must stay equal. If they
        /// drift, an unchanged value would be written, or an omitted field would read back as
        /// something other than the initial value.
        /// </summary>
        private string _peername = "";
        
        /// <summary>
        /// Required signed int. The same peerid member appears in GM_RequestTradeReturn,
        /// GM_TradeMessage and GM_TradeCommitFail with the same int type, so values copy between
        /// them without conversion.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="peerid", DataFormat=DataFormat.TwosComplement)]
        public int peerid {
            get {
                return this._peerid;
            }
            set {
                this._peerid = value;
            }
        }
        
        [ProtoMember(2, IsRequired=false, Name="peername", DataFormat=DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string peername {
            get {
                return this._peername;
            }
            set {
                this._peername = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    [Serializable(), ProtoContract(Name="GM_RequestTradeReturn")]
    public class GM_RequestTradeReturn : IExtensible {
        
        private int _result;
        
        private int _peerid;
        
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="peerid", DataFormat=DataFormat.TwosComplement)]
        public int peerid {
            get {
                return this._peerid;
            }
            set {
                this._peerid = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// tradeid is a long written as a 64-bit varint, so large positive ids take up to ten bytes.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TradeMessage")]
    public class GM_TradeMessage : IExtensible {
        
        private long _tradeid;
        
        private int _peerid;
        
        [ProtoMember(1, IsRequired=true, Name="tradeid", DataFormat=DataFormat.TwosComplement)]
        public long tradeid {
            get {
                return this._tradeid;
            }
            set {
                this._tradeid = value;
            }
        }
        
        /// <summary>
        /// Optional with default 0, so a zero peerid is omitted. A receiver reads 0 whether the
        /// sender set zero or never set it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), ProtoMember(2, IsRequired=false, Name="peerid", DataFormat=DataFormat.TwosComplement)]
        public int peerid {
            get {
                return this._peerid;
            }
            set {
                this._peerid = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Three required ints are followed by three optional members that default to zero. An item
    /// with only packid, grid and count set writes just tags 1 to 3.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TradeItem")]
    public class GM_TradeItem : IExtensible {
        
        private int _packid;
        
        private int _grid;
        
        private int _count;
        
        /// <summary>
        /// The 0L initialiser matches DefaultValue(0L). A gmid of 0 is skipped; a gmid of 1 costs
        /// two bytes, tag byte 32 and value byte 1.
        /// </summary>
        private long _gmid = 0L;
        
        private int _type = 0;
        
        private int _seal = 0;
        
        [ProtoMember(1, IsRequired=true, Name="packid", DataFormat=DataFormat.TwosComplement)]
        public int packid {
            get {
                return this._packid;
            }
            set {
                this._packid = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="grid", DataFormat=DataFormat.TwosComplement)]
        public int grid {
            get {
                return this._grid;
            }
            set {
                this._grid = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="count", DataFormat=DataFormat.TwosComplement)]
        public int count {
            get {
                return this._count;
            }
            set {
                this._count = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValue(0L), ProtoMember(4, IsRequired=false, Name="gmid", DataFormat=DataFormat.TwosComplement)]
        public long gmid {
            get {
                return this._gmid;
            }
            set {
                this._gmid = value;
            }
        }
        
        /// <summary>
        /// type and seal follow the same zero-default rule as gmid, so each is sent only when
        /// nonzero.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), ProtoMember(5, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValue(0), ProtoMember(6, IsRequired=false, Name="seal", DataFormat=DataFormat.TwosComplement)]
        public int seal {
            get {
                return this._seal;
            }
            set {
                this._seal = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// The item list is declared first but tagged 3, so it is written after tradeid and silver.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TradeContent")]
    public class GM_TradeContent : IExtensible {
        
        private readonly System.Collections.Generic.List<GM_TradeItem> _item = new System.Collections.Generic.List<GM_TradeItem>();
        
        private long _tradeid;
        
        private long _silver;
        
        [ProtoMember(1, IsRequired=true, Name="tradeid", DataFormat=DataFormat.TwosComplement)]
        public long tradeid {
            get {
                return this._tradeid;
            }
            set {
                this._tradeid = value;
            }
        }
        
        /// <summary>
        /// silver is a signed long. A negative amount is encoded as a ten-byte varint, and nothing
        /// here rejects it.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="silver", DataFormat=DataFormat.TwosComplement)]
        public long silver {
            get {
                return this._silver;
            }
            set {
                this._silver = value;
            }
        }
        
        /// <summary>
        /// Each GM_TradeItem becomes a nested tag-3 record, and deserialising appends items to the
        /// existing list in wire order.
        /// </summary>
        [ProtoMember(3, Name="item", DataFormat=DataFormat.Default)]
        public System.Collections.Generic.List<GM_TradeItem> item {
            get {
                return this._item;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Only result is required. packid and grid default to zero and are sent only when nonzero, so
    /// a receiver cannot tell an explicit zero from an absent field.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TradeLockFail")]
    public class GM_TradeLockFail : IExtensible {
        
        private int _result;
        
        private int _packid = 0;
        
        private int _grid = 0;
        
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValue(0), ProtoMember(2, IsRequired=false, Name="packid", DataFormat=DataFormat.TwosComplement)]
        public int packid {
            get {
                return this._packid;
            }
            set {
                this._packid = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValue(0), ProtoMember(3, IsRequired=false, Name="grid", DataFormat=DataFormat.TwosComplement)]
        public int grid {
            get {
                return this._grid;
            }
            set {
                this._grid = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// All three members are required and written every time. tradeid is a long, as in
    /// GM_TradeMessage and GM_TradeContent, so the same value copies between them without
    /// narrowing.
    /// </summary>
    [Serializable(), ProtoContract(Name="GM_TradeCommitFail")]
    public class GM_TradeCommitFail : IExtensible {
        
        private int _result;
        
        private int _peerid;
        
        private long _tradeid;
        
        [ProtoMember(1, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result {
            get {
                return this._result;
            }
            set {
                this._result = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="peerid", DataFormat=DataFormat.TwosComplement)]
        public int peerid {
            get {
                return this._peerid;
            }
            set {
                this._peerid = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="tradeid", DataFormat=DataFormat.TwosComplement)]
        public long tradeid {
            get {
                return this._tradeid;
            }
            set {
                this._tradeid = value;
            }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
