/*
 * Defines data contracts that protobuf-net converts to and from protocol buffer bytes, with no
 * logic beyond storing values. Each public property carries a ProtoMember tag, and that tag
 * number, not the property name or its place in the source, identifies the field on the wire, so
 * sender and receiver must agree on it. Several messages nest others through list properties:
 * equipment materials, success entries, suit items and sweep drops. The serializer fills those
 * lists through their getters. Every class also keeps an extension object, so fields it does not
 * recognise are kept through a read and a later write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace PBMessage
{
    /// <summary>
    /// Both members are required, so protobuf-net writes them even when they hold zero, unlike the
    /// optional members elsewhere in this file, which are skipped when they hold their default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_UseSkillReturn")]
    public class GM_UseSkillReturn : IExtensible
    {
        private int _skillId;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so small positive values stay short:
        /// 300 becomes the two bytes 0xAC 0x02. Any negative value is sign-extended and takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private int _cd;
        [ProtoMember(2, IsRequired = true, Name = @"cd", DataFormat = DataFormat.TwosComplement)]
        public int cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates this object lazily. It stays null until the
        /// serializer needs somewhere to store fields whose tags this class does not declare.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps the method off the public surface.
        /// protobuf-net calls it with createIfMissing true when it reads an unknown field, and with
        /// false when it only checks for stored fields while writing.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries two positions, tag 1 for oldpos and tag 2 for newpos. Both are plain ints, so
    /// setting them the wrong way round is not detected by the serializer.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ExchangeConsumeHotKey")]
    public class GM_ExchangeConsumeHotKey : IExtensible
    {
        private int _oldpos;
        [ProtoMember(1, IsRequired = true, Name = @"oldpos", DataFormat = DataFormat.TwosComplement)]
        public int oldpos
        {
            get { return _oldpos; }
            set { _oldpos = value; }
        }
        private int _newpos;
        [ProtoMember(2, IsRequired = true, Name = @"newpos", DataFormat = DataFormat.TwosComplement)]
        public int newpos
        {
            get { return _newpos; }
            set { _newpos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// A type id and count pair that serves as the element type of GM_EquipLvupMaterial.material.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_EquipMaterial")]
    public class GM_EquipMaterial : IExtensible
    {
        private int _typeId;
        [ProtoMember(1, IsRequired = true, Name = @"typeId", DataFormat = DataFormat.TwosComplement)]
        public int typeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags 1, 2 and 3 are required scalars and tag 4 is a repeated nested message. The list is
    /// declared before tag 3 in the source, which does not affect encoding because protobuf-net
    /// orders fields by tag number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_EquipLvupMaterial")]
    public class GM_EquipLvupMaterial : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _targetId;
        [ProtoMember(2, IsRequired = true, Name = @"targetId", DataFormat = DataFormat.TwosComplement)]
        public int targetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }
        /// <summary>
        /// The list is readonly and created by its initializer, so it is never null. With no
        /// setter, protobuf-net adds each decoded GM_EquipMaterial to this existing instance, so
        /// merging bytes into an already filled object appends rather than replaces. An empty list
        /// writes nothing for tag 4.
        /// </summary>
        private readonly List<GM_EquipMaterial> _material = new List<GM_EquipMaterial>();
        /// <summary>
        /// For a list of message types, DataFormat.Default writes each element as a length-prefixed
        /// sub-message under tag 4. Three materials therefore produce three separate tag-4 records.
        /// </summary>
        [ProtoMember(4, Name = @"material", DataFormat = DataFormat.Default)]
        public List<GM_EquipMaterial> material
        {
            get { return _material; }
        }
        private long _drawingGmid;
        /// <summary>
        /// This member is declared after tag 4, but only its tag value decides its identity on the
        /// wire. Renumbering either tag would make bytes from existing senders decode into the
        /// wrong fields.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"drawingGmid", DataFormat = DataFormat.TwosComplement)]
        public long drawingGmid
        {
            get { return _drawingGmid; }
            set { _drawingGmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a required role id with a repeated list of GM_SuccessInfo entries under tag 2. The
    /// extension-object member sits between them in the source but has no tag, so it has no effect
    /// on the wire layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SuccessInfoPack")]
    public class GM_SuccessInfoPack : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Uses the same readonly-list pattern: the list is never null and is filled by appends
        /// while reading. When the list is empty, only the roleId field is sent.
        /// </summary>
        private readonly List<GM_SuccessInfo> _sucInfo = new List<GM_SuccessInfo>();
        [ProtoMember(2, Name = @"sucInfo", DataFormat = DataFormat.Default)]
        public List<GM_SuccessInfo> sucInfo
        {
            get { return _sucInfo; }
        }
    }
        /// <summary>
        /// Although it is indented as if nested, GM_SuccessInfo is a separate namespace-level
        /// class, because GM_SuccessInfoPack's closing brace comes just before it. Its full name is
        /// therefore PBMessage.GM_SuccessInfo.
        /// </summary>
        [Serializable, ProtoContract(Name = @"GM_SuccessInfo")]
        public class GM_SuccessInfo : IExtensible
        {
            private int _successId;
            [ProtoMember(1, IsRequired = true, Name = @"successId", DataFormat = DataFormat.TwosComplement)]
            public int successId
            {
                get { return _successId; }
                set { _successId = value; }
            }
            private long _successTime;
            /// <summary>
            /// successTime is a long written as a varint, so values beyond the int range are kept
            /// intact. Nothing here fixes a unit or epoch for it, so both sides must agree on one.
            /// </summary>
            [ProtoMember(2, IsRequired = true, Name = @"successTime", DataFormat = DataFormat.TwosComplement)]
            public long successTime
            {
                get { return _successTime; }
                set { _successTime = value; }
            }
            private int _getReward;
            /// <summary>
            /// getReward is optional with a DefaultValue of 0. protobuf-net skips writing it when
            /// it equals 0, and a reader that finds no tag 3 leaves it at 0, so an absent field and
            /// a zero value decode the same way.
            /// </summary>
            [ProtoMember(3, IsRequired = false, Name = @"getReward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int getReward
            {
                get { return _getReward; }
                set { _getReward = value; }
            }
            private int _countDown;
            /// <summary>
            /// countDown follows the same optional rule, so a zero value costs no bytes on the
            /// wire.
            /// </summary>
            [ProtoMember(4, IsRequired = false, Name = @"countDown", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
            public int countDown
            {
                get { return _countDown; }
                set { _countDown = value; }
            }
            private int _degree;
            /// <summary>
            /// degree is required and comes after two optional fields. Because it is required, it
            /// is written even when it is zero.
            /// </summary>
            [ProtoMember(5, IsRequired = true, Name = @"degree", DataFormat = DataFormat.TwosComplement)]
            public int degree
            {
                get { return _degree; }
                set { _degree = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
    /// <summary>
    /// A role id and a success id, both required. The success id has the same name and int type as
    /// the successId in GM_SuccessInfo and GM_RewardReturn.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RewardRequest")]
    public class GM_RewardRequest : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _successId;
        [ProtoMember(2, IsRequired = true, Name = @"successId", DataFormat = DataFormat.TwosComplement)]
        public int successId
        {
            get { return _successId; }
            set { _successId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Returns a successId together with an int result. This file defines no result codes, so code
    /// that builds or reads the message must interpret the number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RewardReturn")]
    public class GM_RewardReturn : IExtensible
    {
        private int _successId;
        [ProtoMember(1, IsRequired = true, Name = @"successId", DataFormat = DataFormat.TwosComplement)]
        public int successId
        {
            get { return _successId; }
            set { _successId = value; }
        }
        private int _result;
        [ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Two required ints and a required string. The string has no initializer, so it stays null
    /// until assigned, unlike mapName in GM_SweepFBRequest.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_LimitSuc")]
    public class GM_LimitSuc : IExtensible
    {
        private int _sucId;
        [ProtoMember(1, IsRequired = true, Name = @"sucId", DataFormat = DataFormat.TwosComplement)]
        public int sucId
        {
            get { return _sucId; }
            set { _sucId = value; }
        }
        private int _sucType;
        [ProtoMember(2, IsRequired = true, Name = @"sucType", DataFormat = DataFormat.TwosComplement)]
        public int sucType
        {
            get { return _sucType; }
            set { _sucType = value; }
        }
        private string _lastProTime;
        /// <summary>
        /// With DataFormat.Default, a string is written as a length-prefixed run of UTF-8 bytes.
        /// Text with non-ASCII characters therefore takes more bytes than it has characters.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"lastProTime", DataFormat = DataFormat.Default)]
        public string lastProTime
        {
            get { return _lastProTime; }
            set { _lastProTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Mixes a signed int, two unsigned counters and two optional trailing fields. The optional
    /// bool and uint are left out of the output when they hold false and 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_KillThousandPeople")]
    public class GM_KillThousandPeople : IExtensible
    {
        private int _battleType;
        [ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private uint _current;
        /// <summary>
        /// For a uint, TwosComplement is a plain varint, so the full range from 0 to 4294967295 is
        /// carried without any sign handling.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"current", DataFormat = DataFormat.TwosComplement)]
        public uint current
        {
            get { return _current; }
            set { _current = value; }
        }
        private uint _max;
        /// <summary>
        /// max is required alongside current, so both are always sent, even when they are 0.
        /// Nothing here keeps current at or below max.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"max", DataFormat = DataFormat.TwosComplement)]
        public uint max
        {
            get { return _max; }
            set { _max = value; }
        }
        private bool _isCondition;
        /// <summary>
        /// A bool in DataFormat.Default is a one-byte varint holding 0 or 1. Because its
        /// DefaultValue is false, only a true value is actually written.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"isCondition", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool isCondition
        {
            get { return _isCondition; }
            set { _isCondition = value; }
        }
        private uint _goldNum;
        /// <summary>
        /// goldNum is optional like isCondition, so a zero count is not serialized and reads back
        /// as 0.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"goldNum", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint goldNum
        {
            get { return _goldNum; }
            set { _goldNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required ints that form one element of GM_AllRoleSuitInfo.suit.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RoleSuitItem")]
    public class GM_RoleSuitItem : IExtensible
    {
        private int _suittype;
        [ProtoMember(1, IsRequired = true, Name = @"suittype", DataFormat = DataFormat.TwosComplement)]
        public int suittype
        {
            get { return _suittype; }
            set { _suittype = value; }
        }
        private int _suitid;
        [ProtoMember(2, IsRequired = true, Name = @"suitid", DataFormat = DataFormat.TwosComplement)]
        public int suitid
        {
            get { return _suitid; }
            set { _suitid = value; }
        }
        private int _suitnumber;
        [ProtoMember(3, IsRequired = true, Name = @"suitnumber", DataFormat = DataFormat.TwosComplement)]
        public int suitnumber
        {
            get { return _suitnumber; }
            set { _suitnumber = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One role id and a repeated list of GM_RoleSuitItem entries under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_AllRoleSuitInfo")]
    public class GM_AllRoleSuitInfo : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// This readonly list is filled through its getter. Entries keep the order in which they
        /// appear on the wire, so the sender's ordering is preserved.
        /// </summary>
        private readonly List<GM_RoleSuitItem> _suit = new List<GM_RoleSuitItem>();
        [ProtoMember(2, Name = @"suit", DataFormat = DataFormat.Default)]
        public List<GM_RoleSuitItem> suit
        {
            get { return _suit; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Three required ints followed by two optional trailing fields. A sender that never sets tags
    /// 4 and 5 still produces bytes this class reads, with mapName empty and playerLevel 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SweepFBRequest")]
    public class GM_SweepFBRequest : IExtensible
    {
        private int _fbtypeid;
        [ProtoMember(1, IsRequired = true, Name = @"fbtypeid", DataFormat = DataFormat.TwosComplement)]
        public int fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }
        private int _hardLV;
        [ProtoMember(2, IsRequired = true, Name = @"hardLV", DataFormat = DataFormat.TwosComplement)]
        public int hardLV
        {
            get { return _hardLV; }
            set { _hardLV = value; }
        }
        private int _sweepNum;
        [ProtoMember(3, IsRequired = true, Name = @"sweepNum", DataFormat = DataFormat.TwosComplement)]
        public int sweepNum
        {
            get { return _sweepNum; }
            set { _sweepNum = value; }
        }

        /// <summary>
        /// The initializer matches DefaultValue(""), so a new object and one decoded without tag 4
        /// both hold an empty string rather than null. protobuf-net skips writing the field when it
        /// equals that default.
        /// </summary>
        private string _mapName = "";
        [ProtoMember(4, IsRequired = false, Name = @"mapName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mapName
        {
            get { return _mapName; }
            set { _mapName = value; }
        }
        private int _playerLevel;
        [ProtoMember(5, IsRequired = false, Name = @"playerLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int playerLevel
        {
            get { return _playerLevel; }
            set { _playerLevel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// An object type id and count that form the element type of GM_SweepFBReturn.sweepFBDrop.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SweepFBDrop")]
    public class GM_SweepFBDrop : IExtensible
    {
        private int _objectTypeid;
        [ProtoMember(1, IsRequired = true, Name = @"objectTypeid", DataFormat = DataFormat.TwosComplement)]
        public int objectTypeid
        {
            get { return _objectTypeid; }
            set { _objectTypeid = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Holds a required result, a repeated drop list, an optional roleid at tag 3, and required
    /// getExp and getGold at tags 4 and 5. Protocol buffers apply presence rules to each field
    /// separately, so the optional member can sit between required ones.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SweepFBReturn")]
    public class GM_SweepFBReturn : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private readonly List<GM_SweepFBDrop> _sweepFBDrop = new List<GM_SweepFBDrop>();
        [ProtoMember(2, Name = @"sweepFBDrop", DataFormat = DataFormat.Default)]
        public List<GM_SweepFBDrop> sweepFBDrop
        {
            get { return _sweepFBDrop; }
        }
        /// <summary>
        /// The initializer and the DefaultValue both give 0, so a roleid of 0 is left off the wire
        /// and reads back as 0.
        /// </summary>
        private int _roleid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _getExp;
        [ProtoMember(4, IsRequired = true, Name = @"getExp", DataFormat = DataFormat.TwosComplement)]
        public int getExp
        {
            get { return _getExp; }
            set { _getExp = value; }
        }
        private int _getGold;
        [ProtoMember(5, IsRequired = true, Name = @"getGold", DataFormat = DataFormat.TwosComplement)]
        public int getGold
        {
            get { return _getGold; }
            set { _getGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated list of unsigned values under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SwitchCardInfo")]
    public class GM_SwitchCardInfo : IExtensible
    {
        /// <summary>
        /// No IsPacked flag is set, so each uint is written as its own tag-1 varint entry. For
        /// example, five values produce five separate key-value pairs rather than one packed block.
        /// </summary>
        private readonly List<uint> _cardprise = new List<uint>();
        [ProtoMember(1, Name = @"cardprise", DataFormat = DataFormat.TwosComplement)]
        public List<uint> cardprise
        {
            get { return _cardprise; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six required members: five uints and a string. The string has no initializer, so it is null
    /// until assigned.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_NotifyCardSwitch")]
    public class GM_NotifyCardSwitch : IExtensible
    {
        private uint _roleID;
        [ProtoMember(1, IsRequired = true, Name = @"roleID", DataFormat = DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return _roleID; }
            set { _roleID = value; }
        }
        private uint _whichcard;
        /// <summary>
        /// whichcard uses tag 2, the same tag it has in GM_RequestSwitchCard, but each class
        /// numbers its own fields independently.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"whichcard", DataFormat = DataFormat.TwosComplement)]
        public uint whichcard
        {
            get { return _whichcard; }
            set { _whichcard = value; }
        }
        private uint _goldget;
        [ProtoMember(3, IsRequired = true, Name = @"goldget", DataFormat = DataFormat.TwosComplement)]
        public uint goldget
        {
            get { return _goldget; }
            set { _goldget = value; }
        }
        private uint _objget;
        [ProtoMember(4, IsRequired = true, Name = @"objget", DataFormat = DataFormat.TwosComplement)]
        public uint objget
        {
            get { return _objget; }
            set { _objget = value; }
        }
        private uint _objcount;
        [ProtoMember(5, IsRequired = true, Name = @"objcount", DataFormat = DataFormat.TwosComplement)]
        public uint objcount
        {
            get { return _objcount; }
            set { _objcount = value; }
        }
        private string _name;
        [ProtoMember(6, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Two required uints. Its tag 1 fbid has the same type and tag as the only field of
    /// GM_RequestStartSwitchCard.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RequestSwitchCard")]
    public class GM_RequestSwitchCard : IExtensible
    {
        private uint _fbid;
        [ProtoMember(1, IsRequired = true, Name = @"fbid", DataFormat = DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        private uint _whichcard;
        [ProtoMember(2, IsRequired = true, Name = @"whichcard", DataFormat = DataFormat.TwosComplement)]
        public uint whichcard
        {
            get { return _whichcard; }
            set { _whichcard = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required fbid under tag 1. If bytes of GM_RequestSwitchCard are read as this class,
    /// fbid is filled and tag 2 goes into the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RequestStartSwitchCard")]
    public class GM_RequestStartSwitchCard : IExtensible
    {
        private uint _fbid;
        [ProtoMember(1, IsRequired = true, Name = @"fbid", DataFormat = DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return _fbid; }
            set { _fbid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One required uint result. Because the field is required, a result of 0 is still written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SwitchCardResult")]
    public class GM_SwitchCardResult : IExtensible
    {
        private uint _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An option and a state, both required ints. No enum is attached to either, so this class does
    /// not check their values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_SetSystem")]
    public class GM_SetSystem : IExtensible
    {
        private int _setOption;
        [ProtoMember(1, IsRequired = true, Name = @"setOption", DataFormat = DataFormat.TwosComplement)]
        public int setOption
        {
            get { return _setOption; }
            set { _setOption = value; }
        }
        private int _setState;
        [ProtoMember(2, IsRequired = true, Name = @"setState", DataFormat = DataFormat.TwosComplement)]
        public int setState
        {
            get { return _setState; }
            set { _setState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four required uints. The Name strings keep the m_ prefix, but the binary format uses only
    /// the tag numbers, so renaming a property alone does not change the bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTaskCondition")]
    public class GMTaskCondition : IExtensible
    {
        private uint _m_ID;
        [ProtoMember(1, IsRequired = true, Name = @"m_ID", DataFormat = DataFormat.TwosComplement)]
        public uint m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private uint _m_Type;
        [ProtoMember(2, IsRequired = true, Name = @"m_Type", DataFormat = DataFormat.TwosComplement)]
        public uint m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }
        private uint _m_FinishNum;
        /// <summary>
        /// m_FinishNum and m_NeedNum are independent unsigned fields. Nothing here keeps the first
        /// at or below the second.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"m_FinishNum", DataFormat = DataFormat.TwosComplement)]
        public uint m_FinishNum
        {
            get { return _m_FinishNum; }
            set { _m_FinishNum = value; }
        }
        private uint _m_NeedNum;
        [ProtoMember(4, IsRequired = true, Name = @"m_NeedNum", DataFormat = DataFormat.TwosComplement)]
        public uint m_NeedNum
        {
            get { return _m_NeedNum; }
            set { _m_NeedNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// A required object type id and a required repeat count, both written as unsigned varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GMTaskFinishObject")]
    public class GMTaskFinishObject : IExtensible
    {
        private uint _m_ObjectTypeID;
        [ProtoMember(1, IsRequired = true, Name = @"m_ObjectTypeID", DataFormat = DataFormat.TwosComplement)]
        public uint m_ObjectTypeID
        {
            get { return _m_ObjectTypeID; }
            set { _m_ObjectTypeID = value; }
        }
        private uint _m_ObjectRepeat;
        [ProtoMember(2, IsRequired = true, Name = @"m_ObjectRepeat", DataFormat = DataFormat.TwosComplement)]
        public uint m_ObjectRepeat
        {
            get { return _m_ObjectRepeat; }
            set { _m_ObjectRepeat = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
