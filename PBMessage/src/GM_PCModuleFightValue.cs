/*
 * Declares five separate protobuf-net contracts: a request carrying a role id, a per-module entry
 * of id, fightvalue and fullvalue, a result holding a repeated list of those entries, an unlock
 * record of fbtypeid and hardlevel, and a systemid/state pair. Only GM_ModuleFightValueResult
 * refers to another type here, and its list is filled in place when decoded. Every scalar field is
 * a required int sent as a varint. Each class stores unknown incoming fields in its own lazily
 * created extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
    /// <客户端申请协议>
    [global::ProtoBuf.ProtoContract(Name = @"GM_RequestModuleFightValue")]
    [Serializable]
    public partial class GM_RequestModuleFightValue : global::ProtoBuf.IExtensible
    {
        private int _roleid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this explicit interface method. With createIfMissing false it can
        /// return null when no unknown fields were read; with true it creates the store on first
        /// use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    ///<模块战力>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ModuleFightValue")]
    [Serializable]
    public partial class GM_ModuleFightValue : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _fightvalue;
        private int _fullvalue;

        /// <summary>
        /// All three fields are required varints. For example, a fightvalue of 1500 and a fullvalue
        /// of 3000 each take two bytes, since values from 128 to 16383 fit in two-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"fightvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fightvalue
        {
            get { return _fightvalue; }
            set { _fightvalue = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"fullvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fullvalue
        {
            get { return _fullvalue; }
            set { _fullvalue = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    ///<模块战力返回结果>
    [global::ProtoBuf.ProtoContract(Name = @"GM_ModuleFightValueResult")]
    [Serializable]
    public partial class GM_ModuleFightValueResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the result's only field. Each entry is written as a separate length-delimited
        /// tag-1 record, so an empty list produces an empty message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_ModuleFightValue> _modulefightvalue = new global::System.Collections.Generic.List<GM_ModuleFightValue>();

        [global::ProtoBuf.ProtoMember(1, Name = @"modulefightvalue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_ModuleFightValue> modulefightvalue
        {
            get { return _modulefightvalue; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    ///<功能解锁>
    [global::ProtoBuf.ProtoContract(Name = @"GM_FBUnlock")]
    [Serializable]
    public partial class GM_FBUnlock : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both ints are required. A negative value here would be written as a ten-byte varint,
        /// because TwosComplement does not zig-zag encode.
        /// </summary>
        private int _fbtypeid;
        private int _hardlevel;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fbtypeid
        {
            get { return _fbtypeid; }
            set { _fbtypeid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hardlevel
        {
            get { return _hardlevel; }
            set { _hardlevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GM_SyetemState")]
    [Serializable]
    public partial class GM_SyetemState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The contract Name string is not on the wire; only tags 1 and 2 are. So systemid and
        /// state must keep those numbers for peers to read them.
        /// </summary>
        private int _systemid;
        private int _state;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"systemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int systemid
        {
            get { return _systemid; }
            set { _systemid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
