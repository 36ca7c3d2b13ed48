/*
 * Defines protobuf-net message contracts for a group of team, join, match and top-fight exchanges.
 * Each class is a plain data holder with a public parameterless constructor and private backing
 * fields behind get/set properties. ProtoMember attributes give each field a numeric tag, and that
 * tag, not the property's position, fixes its identity on the wire. Required fields are always
 * written, and optional fields with a DefaultValue are left out when they equal it. Repeated
 * fields are getter-only lists that deserialization appends into, and each class keeps an
 * IExtensible store so fields it does not recognize are kept on read and written back on write.
 */
namespace PBMessage
{
    /// <summary>
    /// GM_TeamInfo carries three required unsigned varints (tags 1, 2 and 4), a repeated players
    /// list at tag 3 and an optional leader-name string at tag 5. The contract Name sets the
    /// message name protobuf-net uses when it describes the type as a schema. Renumbering any tag
    /// breaks compatibility with peers, even if the property names stay the same.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TeamInfo")]
    public class GM_TeamInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before it fills
        /// fields. The field initializers below run here, so lists start empty and optional strings
        /// start as "".
        /// </summary>
        public GM_TeamInfo() {}

        /// <summary>
        /// teamID is declared first but carries tag 4, so its identity on the wire comes from that
        /// number and not from its place in the class.
        /// </summary>
        private uint _teamID;
        /// <summary>
        /// IsRequired = true makes the serializer write the field even when it holds 0.
        /// TwosComplement selects plain varint encoding: with 300 the output is the tag byte 0x20
        /// (field 4, wire type 0) followed by AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint teamID
        {
            get { return _teamID; }
            set { _teamID = value; }
        }
        private uint _fbtypeID;
        /// <summary>
        /// Tag 1 is the lowest in this message. Like teamID, it is written even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbtypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbtypeID
        {
            get { return _fbtypeID; }
            set { _fbtypeID = value; }
        }
        private uint _hardlevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hardlevel
        {
            get { return _hardlevel; }
            set { _hardlevel = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so callers add to it in place. protobuf-net
        /// deserializes each tag-3 entry by appending to this same instance, so merging into an
        /// object that already holds players adds to them instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> _players = new global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo>();
        /// <summary>
        /// Without IsRequired, an empty list writes nothing for tag 3, and a message that lacks tag
        /// 3 leaves the list empty. DataFormat.Default writes each GM_TeamPlayerInfo as its own
        /// length-prefixed nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> players
        {
            get { return _players; }
        }
    
        /// <summary>
        /// The "" initializer means a fresh instance never holds null here. Together with
        /// DefaultValue("") and IsRequired = false, an empty name is left off the wire, and a
        /// missing tag 5 leaves "" in place.
        /// </summary>
        private string _teamLaderName = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teamLaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string teamLaderName
        {
            get { return _teamLaderName; }
            set { _teamLaderName = value; }
        }
        /// <summary>
        /// This field stays null until an extension store is requested with createIfMissing = true.
        /// That happens when protobuf-net meets tags it does not know while reading. The stored
        /// bytes are written back on serialization, so fields from a wider contract pass through
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so it can
        /// install a newly created store into this instance. With createIfMissing = false it can
        /// return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_TeamList holds a repeated list of GM_TeamInfo at tag 1 and a required unsigned count at
    /// tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamList")]
    public class GM_TeamList : global::ProtoBuf.IExtensible
    {
        public GM_TeamList() {}
        
        /// <summary>
        /// Each GM_TeamInfo is written in list order as a nested length-prefixed message under tag
        /// 1. The getter-only list is filled by appending during deserialization.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBMessage.GM_TeamInfo> _teaminfo = new global::System.Collections.Generic.List<PBMessage.GM_TeamInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"teaminfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBMessage.GM_TeamInfo> teaminfo
        {
            get { return _teaminfo; }
        }

        /// <summary>
        /// count is a separate field: nothing here sets it from teaminfo.Count, so a receiver gets
        /// whatever the sender stored. For example, a message with three entries and count never
        /// set arrives with count 0. Because the field is required, that 0 is still written.
        /// </summary>
        private uint _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_TeamRequest carries one required unsigned chapterid at tag 1. An instance left at 0 still
    /// serializes to the two bytes 08 00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TeamRequest")]
    public class GM_TeamRequest : global::ProtoBuf.IExtensible
    {
        public GM_TeamRequest() {}
        
        private uint _chapterid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_BroadCast has three required unsigned fields (tags 1 to 3), two optional unsigned fields
    /// skipped at 0 (tags 4 and 5), a repeated newplayerinfo list (tag 6) and an optional string
    /// (tag 7).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_BroadCast")]
    public class GM_BroadCast : global::ProtoBuf.IExtensible
    {
        public GM_BroadCast() {}
        
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        /// <summary>
        /// action is a bare unsigned number. No values are checked or named here, so the sender and
        /// receiver must agree on them elsewhere.
        /// </summary>
        private uint _action;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint action
        {
            get { return _action; }
            set { _action = value; }
        }
        private uint _teamid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint teamid
        {
            get { return _teamid; }
            set { _teamid = value; }
        }
        /// <summary>
        /// fbid uses default(uint) as both its initializer and its DefaultValue, and the two must
        /// stay equal. A 0 is never sent, and a receiver that finds no tag 4 falls back to the
        /// initializer. A receiver therefore cannot tell a sent 0 from an absent field.
        /// </summary>
        private uint _fbid = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        /// <summary>
        /// hardlevel follows the same optional pattern as fbid at tag 5. In GM_TeamInfo and
        /// GM_JoinRoom the same-named field is required and always written.
        /// </summary>
        private uint _hardlevel = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hardlevel
        {
            get { return _hardlevel; }
            set { _hardlevel = value; }
        }
        /// <summary>
        /// newplayerinfo follows the same pattern as GM_TeamInfo.players but uses tag 6. An empty
        /// list adds no bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> _newplayerinfo = new global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"newplayerinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> newplayerinfo
        {
            get { return _newplayerinfo; }
        }
    
        /// <summary>
        /// The same-named property is tag 7 here but tag 5 in GM_TeamInfo. Tags are scoped to their
        /// message, so values cannot be carried across by tag number.
        /// </summary>
        private string _teamLaderName = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"teamLaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string teamLaderName
        {
            get { return _teamLaderName; }
            set { _teamLaderName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_InvidePlayerJoin holds only a repeated list of unsigned roleID values at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_InvidePlayerJoin")]
    public class GM_InvidePlayerJoin : global::ProtoBuf.IExtensible
    {
        public GM_InvidePlayerJoin() {}
        
        /// <summary>
        /// No IsPacked is set, so each element gets its own tag: the list [5, 300] is written as 08
        /// 05 08 AC 02. A reader appends the elements in wire order, so duplicates and order arrive
        /// exactly as sent, and an empty list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _roleID = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> roleID
        {
            get { return _roleID; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// In GM_NotifyPlayerJoin every field is required. They are declared in tag order 1, 3, 4, 2,
    /// 5, which has no effect on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NotifyPlayerJoin")]
    public class GM_NotifyPlayerJoin : global::ProtoBuf.IExtensible
    {
        public GM_NotifyPlayerJoin() {}
        
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        /// <summary>
        /// name has no initializer, so it is null on a new instance until something assigns it.
        /// Unlike the optional strings in this file, it has no "" fallback. DataFormat.Default
        /// writes a string as a length-prefixed UTF-8 value.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// teamID is tag 2 here, while GM_TeamInfo uses tag 4 for its teamID. Only the number
        /// inside each message matters.
        /// </summary>
        private uint _teamID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint teamID
        {
            get { return _teamID; }
            set { _teamID = value; }
        }
        /// <summary>
        /// chapterID is tag 5 here, while GM_TeamRequest and GM_JoinRoom spell it chapterid at tag
        /// 1. The C# names differ in case, and so do the names given to the serializer.
        /// </summary>
        private uint _chapterID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"chapterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapterID
        {
            get { return _chapterID; }
            set { _chapterID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_RefuseJoinTeam carries a single required unsigned roleID at tag 1, written even when it
    /// is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RefuseJoinTeam")]
    public class GM_RefuseJoinTeam : global::ProtoBuf.IExtensible
    {
        public GM_RefuseJoinTeam() {}
        
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_RefuseJoinReturn has a required roleID at tag 1 and a required name at tag 2. As in
    /// GM_NotifyPlayerJoin, name starts null rather than "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RefuseJoinReturn")]
    public class GM_RefuseJoinReturn : global::ProtoBuf.IExtensible
    {
        public GM_RefuseJoinReturn() {}
        
        private uint _roleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_JoinRoom has three required unsigned fields at tags 1 to 3. All three are written even at
    /// 0, so a default instance serializes to 08 00 10 00 18 00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_JoinRoom")]
    public class GM_JoinRoom : global::ProtoBuf.IExtensible
    {
        public GM_JoinRoom() {}
        
        private uint _chapterid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        private uint _fbid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        private uint _hardlevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint hardlevel
        {
            get { return _hardlevel; }
            set { _hardlevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_BrocastStarCutDown carries two required signed int fields. No unit or range is enforced
    /// here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_BrocastStarCutDown")]
    public class GM_BrocastStarCutDown : global::ProtoBuf.IExtensible
    {
        public GM_BrocastStarCutDown() {}
        
        /// <summary>
        /// An int with TwosComplement is a plain varint, not ZigZag. A value of 5 takes one byte,
        /// but any negative value, for example -1, is sign-extended to ten bytes.
        /// </summary>
        private int _cutdownTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cutdownTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cutdownTime
        {
            get { return _cutdownTime; }
            set { _cutdownTime = value; }
        }
        /// <summary>
        /// lockTime is encoded the same way as cutdownTime. Both are written even when they are 0.
        /// </summary>
        private int _lockTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lockTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lockTime
        {
            get { return _lockTime; }
            set { _lockTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_InviteNPCReturn carries one required signed m_result at tag 1. Its values are not
    /// interpreted here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_InviteNPCReturn")]
    public class GM_InviteNPCReturn : global::ProtoBuf.IExtensible
    {
        public GM_InviteNPCReturn() {}
        
        private int _m_result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_InviteNpcCostReturn carries one required signed m_cost at tag 1. A negative value would
    /// take ten bytes, as explained for cutdownTime.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_InviteNpcCostReturn")]
    public class GM_InviteNpcCostReturn : global::ProtoBuf.IExtensible
    {
        public GM_InviteNpcCostReturn() {}
        
        private int _m_cost;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_cost
        {
            get { return _m_cost; }
            set { _m_cost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// In GM_TopFightInfo only result is required. Every other field is optional and omitted when
    /// it equals its default (0 or ""), so a reader sees 0 both for a value sent as 0 and for one
    /// never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TopFightInfo")]
    public class GM_TopFightInfo : global::ProtoBuf.IExtensible
    {
        public GM_TopFightInfo() {}
        
        /// <summary>
        /// result carries tag 10 although it is declared first. It is the only member here that is
        /// always written.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private uint _topfightlevel = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"topfightlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint topfightlevel
        {
            get { return _topfightlevel; }
            set { _topfightlevel = value; }
        }
        private uint _topfightstar = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"topfightstar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint topfightstar
        {
            get { return _topfightstar; }
            set { _topfightstar = value; }
        }
        /// <summary>
        /// topfightstarmax is tag 9 here. In GM_TopFightResult the same name is tag 6, and
        /// GM_FightMatchResult has topfightstarMax, with a capital M, at tag 11.
        /// </summary>
        private uint _topfightstarmax = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"topfightstarmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint topfightstarmax
        {
            get { return _topfightstarmax; }
            set { _topfightstarmax = value; }
        }
        /// <summary>
        /// topfightwin and topfightloss are signed. A nonzero negative count would take ten bytes
        /// on the wire, while 0 takes none because it is omitted.
        /// </summary>
        private int _topfightwin = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"topfightwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topfightwin
        {
            get { return _topfightwin; }
            set { _topfightwin = value; }
        }
        private int _topfightloss = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"topfightloss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topfightloss
        {
            get { return _topfightloss; }
            set { _topfightloss = value; }
        }
        private int _profession = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int profession
        {
            get { return _profession; }
            set { _profession = value; }
        }
        /// <summary>
        /// serverID is declared after profession but holds tag 5, one below profession's tag 6.
        /// </summary>
        private uint _serverID = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"serverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint serverID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }
    
        /// <summary>
        /// serverName starts as "" and is left off the wire when empty. In GM_FightMatchResult the
        /// same-named field is required and starts null.
        /// </summary>
        private string _serverName = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string serverName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        /// <summary>
        /// nextfirstWinTime is optional and signed. It is sent only when nonzero, and a negative
        /// value costs ten bytes.
        /// </summary>
        private int _nextfirstWinTime = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nextfirstWinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nextfirstWinTime
        {
            get { return _nextfirstWinTime; }
            set { _nextfirstWinTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_StartMatch has two required signed fields: result at tag 2 and matchEndTime at tag 1,
    /// both written even at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_StartMatch")]
    public class GM_StartMatch : global::ProtoBuf.IExtensible
    {
        public GM_StartMatch() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _matchEndTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"matchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int matchEndTime
        {
            get { return _matchEndTime; }
            set { _matchEndTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_FightMatchResult is almost all required fields. The exceptions are the repeated
    /// fashionInfo list at tag 10 and the optional targetname string at tag 8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_FightMatchResult")]
    public class GM_FightMatchResult : global::ProtoBuf.IExtensible
    {
        public GM_FightMatchResult() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// topfightlevel is required here, unlike in GM_TopFightInfo, so it is written even at 0.
        /// </summary>
        private uint _topfightlevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"topfightlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightlevel
        {
            get { return _topfightlevel; }
            set { _topfightlevel = value; }
        }
        private int _topfightwin;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"topfightwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int topfightwin
        {
            get { return _topfightwin; }
            set { _topfightwin = value; }
        }
        private int _topfightloss;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"topfightloss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int topfightloss
        {
            get { return _topfightloss; }
            set { _topfightloss = value; }
        }
        /// <summary>
        /// fashionInfo is a repeated signed list at tag 10 and is not packed, so every element
        /// carries its own tag byte 0x50. Each negative element is sign-extended to ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _fashionInfo = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> fashionInfo
        {
            get { return _fashionInfo; }
        }
    
        private int _profession;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int profession
        {
            get { return _profession; }
            set { _profession = value; }
        }
        private uint _serverID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"serverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint serverID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }
        /// <summary>
        /// serverName is required and has no initializer, so it is null until assigned.
        /// GM_TopFightInfo's optional serverName starts as "" instead.
        /// </summary>
        private string _serverName;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serverName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
    
        /// <summary>
        /// targetname is this message's only optional scalar. It is skipped when it equals "", and
        /// it reads back as "" when absent.
        /// </summary>
        private string _targetname = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"targetname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string targetname
        {
            get { return _targetname; }
            set { _targetname = value; }
        }
        private uint _topfightstar;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"topfightstar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightstar
        {
            get { return _topfightstar; }
            set { _topfightstar = value; }
        }
        /// <summary>
        /// topfightstarMax at tag 11 and vipLv at tag 12 are the highest tags in this file. Both
        /// fit a one-byte field key, since any tag up to 15 does.
        /// </summary>
        private uint _topfightstarMax;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"topfightstarMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightstarMax
        {
            get { return _topfightstarMax; }
            set { _topfightstarMax = value; }
        }
        private uint _vipLv;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"vipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint vipLv
        {
            get { return _vipLv; }
            set { _vipLv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_BuyTopFightTimeRet carries one required signed result at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_BuyTopFightTimeRet")]
    public class GM_BuyTopFightTimeRet : global::ProtoBuf.IExtensible
    {
        public GM_BuyTopFightTimeRet() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_TopFightResult has required fields at tags 1 to 8 and 11, plus optional object1id and
    /// object2id at tags 9 and 10. Its result is unsigned, while the result fields in the other
    /// messages here are int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TopFightResult")]
    public class GM_TopFightResult : global::ProtoBuf.IExtensible
    {
        public GM_TopFightResult() {}
        
        private uint _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// winrate is a signed required value. Its scale is not fixed anywhere in this code.
        /// </summary>
        private int _winrate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"winrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winrate
        {
            get { return _winrate; }
            set { _winrate = value; }
        }
        private uint _topfightlevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"topfightlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightlevel
        {
            get { return _topfightlevel; }
            set { _topfightlevel = value; }
        }
        private uint _topfightstar;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"topfightstar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightstar
        {
            get { return _topfightstar; }
            set { _topfightstar = value; }
        }
        private uint _topfightstarmax;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"topfightstarmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint topfightstarmax
        {
            get { return _topfightstarmax; }
            set { _topfightstarmax = value; }
        }
        /// <summary>
        /// isactive is an unsigned number at tag 11, not a bool. Any value can arrive, not only 0
        /// or 1.
        /// </summary>
        private uint _isactive;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isactive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint isactive
        {
            get { return _isactive; }
            set { _isactive = value; }
        }
        private int _combotime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"combotime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combotime
        {
            get { return _combotime; }
            set { _combotime = value; }
        }
        private int _battletime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"battletime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battletime
        {
            get { return _battletime; }
            set { _battletime = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is one varint byte holding 0 or 1. Because the field is
        /// required, false is still written, as 40 00 (field 8, wire type 0).
        /// </summary>
        private bool _isfirstwin;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isfirstwin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isfirstwin
        {
            get { return _isfirstwin; }
            set { _isfirstwin = value; }
        }
        /// <summary>
        /// object1id and object2id are optional signed values that are omitted at 0. A receiver
        /// sees 0 whether the peer sent 0 or nothing.
        /// </summary>
        private int _object1id = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"object1id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int object1id
        {
            get { return _object1id; }
            set { _object1id = value; }
        }
        private int _object2id = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"object2id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int object2id
        {
            get { return _object2id; }
            set { _object2id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// GM_TopFightNotifyStart has three required fields. Its fbid is int, while GM_JoinRoom and
    /// GM_BroadCast carry fbid as uint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_TopFightNotifyStart")]
    public class GM_TopFightNotifyStart : global::ProtoBuf.IExtensible
    {
        public GM_TopFightNotifyStart() {}
        
        private int _fbid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        /// <summary>
        /// fbserverip is a required string that is null until assigned. This class stores it as
        /// plain text and does no parsing or checking of it.
        /// </summary>
        private string _fbserverip;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbserverip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fbserverip
        {
            get { return _fbserverip; }
            set { _fbserverip = value; }
        }
        /// <summary>
        /// newroleID is a required unsigned value at tag 3, written even when it is 0.
        /// </summary>
        private uint _newroleID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"newroleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint newroleID
        {
            get { return _newroleID; }
            set { _newroleID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
