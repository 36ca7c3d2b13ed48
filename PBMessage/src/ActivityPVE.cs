/*
 * Defines protobuf-net contracts for activity-instance messages: an entry request with an activity
 * id and difficulty, a reply with a result code, a challenge result with a list of object id and
 * count pairs, and an activity list whose entries each carry a list of start and end pairs. The
 * classes hold stored properties and no logic; protobuf-net reads their ProtoMember tags to encode
 * and decode them. Nesting runs through list properties: GM_TrapPVE_Result holds GM_ActivityObject
 * items, and GM_ActivityDataList holds GM_ActivityData items, which hold GM_TimeLimit items. Every
 * class implements IExtensible, so fields with tags it does not declare are kept in an extension
 * object that is created only when needed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace PBMessage
{
    /// <summary>
    /// 发送给引擎请求进入活动副本
    /// GM_REQUESTACTIVITYPVE
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ActivityPVE_Request")]
    public class GM_ActivityPVE_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The ProtoMember tag number, not the property name or declaration order, identifies this
        /// field on the wire. An activityid of 5 encodes as key byte 0x08 (tag 1 shifted left
        /// three, wire type 0) followed by 0x05. IsRequired = true makes protobuf-net write the
        /// value even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        private int _activityid;

      
        /// <summary>
        /// Tag 3 has key byte 0x18. No member of this class takes tag 2, so a tag-2 field in
        /// incoming data binds to no property and is kept in the extension object instead.
        /// TwosComplement is plain varint, so a negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hardlevel
        {
            get { return _hardlevel; }
            set { _hardlevel = value; }
        }
        private int _hardlevel;

        /// <summary>
        /// Holds fields whose tags this class does not declare. It stays null until protobuf-net
        /// calls GetExtensionObject with createIfMissing true, and its contents are written back
        /// out when the message is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 返回活动副本的服务器处理结果
    /// GM_ACTIVITYPVE
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ActivityPVE_Return")]
    public class GM_ActivityPVE_Return : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a required result code whose values are not interpreted in this class. Because
        /// it is required, a result of 0 is still sent as 0x08 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _result;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 活动副本挑战结果
    /// MSG_SEND_TRAPPVE_RESULT
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TrapPVE_Result")]
    public class GM_TrapPVE_Result : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This has the same tag and encoding as the result in GM_ActivityPVE_Return, but it
        /// belongs to a separate contract, so the bytes alone do not say which of the two was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _result;

        /// <summary>
        /// The list is created once and never replaced. The property has no setter, so protobuf-net
        /// appends decoded items to this instance, and callers fill it with Add. An empty list
        /// writes nothing for tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_ActivityObject> _ObjectInfo = new global::System.Collections.Generic.List<GM_ActivityObject>();
        /// <summary>
        /// Each GM_ActivityObject is written as its own length-delimited tag-2 entry with key byte
        /// 0x12. Two objects therefore produce two separate entries rather than one block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"ObjectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_ActivityObject> ObjectInfo
        {
            get { return _ObjectInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry in GM_TrapPVE_Result.ObjectInfo, pairing an object id with a count. Both tags are
    /// required, so a zero count is still written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ActivityObject")]
    public class GM_ActivityObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        private int _objectid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectcount
        {
            get { return _objectcount; }
            set { _objectcount = value; }
        }
        private int _objectcount;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps the activity list. The count field is a separate required int, and nothing in this
    /// class sets it from data.Count, so it carries whatever value the sender assigns.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ActivityDataList")]
    public class GM_ActivityDataList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _count;

        private readonly global::System.Collections.Generic.List<GM_ActivityData> _data = new global::System.Collections.Generic.List<GM_ActivityData>();
        [global::ProtoBuf.ProtoMember(2, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_ActivityData> data
        {
            get { return _data; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One activity entry whose declaration order does not follow its tag order: activityid 1,
    /// isactivity 2, activity_type 3, level 4, rules 5, describe 6, times 7, jointimes 8, name 9,
    /// strtime 10, isEver 11, timelist 12, buttontype 13, isadd 14, addtimes 15. protobuf-net
    /// writes fields by tag number regardless of where they are declared.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ActivityData")]
    public class GM_ActivityData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        private int _activityid;

        /// <summary>
        /// Strings use wire type 2, so tag 9 has key byte 0x4A ((9 &lt;&lt; 3) | 2 = 74), followed
        /// by the UTF-8 byte length and then the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isactivity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isactivity
        {
            get { return _isactivity; }
            set { _isactivity = value; }
        }
        private int _isactivity;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_type
        {
            get { return _activity_type; }
            set { _activity_type = value; }
        }
        private int _activity_type;

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"strtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strtime
        {
            get { return _strtime; }
            set { _strtime = value; }
        }
        private string _strtime;

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"isEver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isEver
        {
            get { return _isEver; }
            set { _isEver = value; }
        }
        private int _isEver;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _level;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rules
        {
            get { return _rules; }
            set { _rules = value; }
        }
        private string _rules;

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        private string _describe;

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private int _times;

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"jointimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int jointimes
        {
            get { return _jointimes; }
            set { _jointimes = value; }
        }
        private int _jointimes;

        /// <summary>
        /// Tag 13 has key byte 0x68 (13 &lt;&lt; 3 = 104). Every key in this class fits in one byte
        /// because all tags stay below 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"buttontype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buttontype
        {
            get { return _buttontype; }
            set { _buttontype = value; }
        }
        private int _buttontype;

        /// <summary>
        /// Like the other lists, this one is get-only. Decoded GM_TimeLimit items are appended to
        /// this instance, so deserializing into an object that already holds entries adds to them
        /// rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_TimeLimit> _timelist = new global::System.Collections.Generic.List<GM_TimeLimit>();
        [global::ProtoBuf.ProtoMember(12, Name = @"timelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_TimeLimit> timelist
        {
            get { return _timelist; }
        }

        /// <summary>
        /// This field is optional with a default of false. protobuf-net omits it when isadd is
        /// false and leaves it false when the tag is absent, so a receiver cannot tell an unsent
        /// value from an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"isadd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isadd
        {
            get { return _isadd; }
            set { _isadd = value; }
        }
        private bool _isadd;

        /// <summary>
        /// The same optional rule applies here: an addtimes of 0 is not written, and any other
        /// value is written under key 0x78 (15 &lt;&lt; 3).
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"addtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int addtimes
        {
            get { return _addtimes; }
            set { _addtimes = value; }
        }
        private int _addtimes;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// A start and end pair in GM_ActivityData.timelist, stored as two required ints. The class
    /// keeps the values as given, with no ordering or unit applied.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TimeLimit")]
    public class GM_TimeLimit : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"starttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int starttime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }
        private int _starttime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        private int _endtime;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
