/*
 * Defines protobuf-net contracts for the bless exchange. Two requests carry only a role id, two
 * replies carry a result code and an angel value (one also adds a bless type), a state message
 * carries three counters and a list of ints, and a last message carries a single position. The
 * classes only store values; protobuf-net reads their ProtoMember tags to encode and decode them.
 * Each class implements IExtensible, so undeclared tags survive a decode followed by a re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace PBMessage
{
    /// <summary>
    /// 请求祝福
    /// 对应 h文件
    /// name: MSG_GETANGELBLESS
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_AngelBless")]
    public class GM_AngelBless : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A roleid of 1000 encodes as key 0x08 followed by the varint 0xE8 0x07. Since 1000 =
        /// 0x3E8, its low seven bits go first with the continuation bit set, and the remaining
        /// value 7 goes in the second byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _roleid;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 祝福结果
    /// 对应 h文件
    /// name: MSG_GETANGELBLESSRETURN
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_AngelBlessReturn")]
    public class GM_AngelBlessReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The reply pairs the result code with angel and blesstype. All three are required, so
        /// each is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"angel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int angel
        {
            get { return _angel; }
            set { _angel = value; }
        }
        private int _angel;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"blesstype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blesstype
        {
            get { return _blesstype; }
            set { _blesstype = value; }
        }
        private int _blesstype;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 祝福
    /// 对应 h文件
    /// name: MSG_POSTVIP
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_AngelVip")]
    public class GM_AngelVip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This has the same single-field layout as GM_AngelBless but a distinct contract name. The
        /// wire bytes of the two are identical, so only the type the receiver chooses decides which
        /// one was read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _roleid;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 祝福结果
    /// 对应 h文件
    /// name: MSG_GETVIPRETURN
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_AngelVipReturn")]
    public class GM_AngelVipReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is laid out like GM_AngelBlessReturn without blesstype. A GM_AngelBlessReturn
        /// payload decoded as this type would leave its tag-3 value in the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"angel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int angel
        {
            get { return _angel; }
            set { _angel = value; }
        }
        private int _angel;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 祝福信息
    /// 对应 h文件
    /// name: GM_ANGELDATA
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_AngelData")]
    public class GM_AngelData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Three required counters come before a repeated int list. A freebless of 0 is still sent
        /// because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"blessangel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blessangel
        {
            get { return _blessangel; }
            set { _blessangel = value; }
        }
        private int _blessangel;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"blessdebris", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blessdebris
        {
            get { return _blessdebris; }
            set { _blessdebris = value; }
        }
        private int _blessdebris;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"freebless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freebless
        {
            get { return _freebless; }
            set { _freebless = value; }
        }
        private int _freebless;

        /// <summary>
        /// The list is filled through Add and appended to during decoding. An empty list sends
        /// nothing for tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _blesslist = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The list is not packed: [3, 7] is written as 0x20 0x03 0x20 0x07, with one key byte (4
        /// &lt;&lt; 3 = 0x20) per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"blesslist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> blesslist
        {
            get { return _blesslist; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 祝福位置
    /// 对应 h文件
    /// name: MSG_PICKEDBLESS
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_PickBless")]
    public class GM_PickBless : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because pos is required, position 0 is still written as 0x08 0x00. This class applies no
        /// range to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _pos;

        /// <summary>
        /// Lazily created holder for unknown tags, filled and written back by protobuf-net as in
        /// the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
