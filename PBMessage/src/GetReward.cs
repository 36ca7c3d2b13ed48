/*
 * Defines protobuf-net contracts for reward claiming: a claim request with a type, an optional
 * selector and an object id, a claim result with a code and an optional remaining count, and a
 * first-charge weapon pair of state and object id with its own result message. The classes only
 * hold properties; protobuf-net uses the tag numbers and the IsRequired and DefaultValue settings
 * to decide what is written. Unknown tags are kept through IExtensible.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace PBMessage
{
    /// <summary>
    /// 领取奖励的结果
    /// 对应 h文件
    /// name: TABLE_GETREWARD
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_GetReward_Result")]
    public class GM_GetReward_Result : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _result;


        /// <summary>
        /// This is an optional unsigned field. A leftTimes of 0 is omitted on write and read back
        /// as 0 when absent, so zero remaining and not sent look the same. As a uint, a value of
        /// 3000000000 fits and encodes as a five-byte varint with no sign handling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"leftTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint leftTimes
        {
            get { return _leftTimes; }
            set { _leftTimes = value; }
        }
        private uint _leftTimes;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// 领取请求
    /// 对应 h文件
    /// name: GM_REQUESTGETREWARD
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RequestGetReward")]
    public class GM_RequestGetReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 and 3 are required while whichone (tag 2) is optional, so a request with whichone
        /// at 0 carries only type and objectid on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _type;

        /// <summary>
        /// The DefaultValue of 0 matches the int default, so a new request that never sets whichone
        /// sends nothing for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"whichone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int whichone
        {
            get { return _whichone; }
            set { _whichone = value; }
        }
        private int _whichone;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        private int _objectid;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 领取首充武器
    /// 对应 h文件
    /// name:MSG_GET_FRISTCHARGE_WEAPON
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_FristChargeData")]
    public class GM_FristChargeData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is declared before weapon_state but carries tag 2, so weapon_state (tag 1) comes
        /// first on the wire. Reordering these properties in source does not change the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"weapon_objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weapon_objectid
        {
            get { return _weapon_objectid; }
            set { _weapon_objectid = value; }
        }
        private int _weapon_objectid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weapon_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weapon_state
        {
            get { return _weapon_state; }
            set { _weapon_state = value; }
        }
        private int _weapon_state;


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 领取首充武器的结果
    /// 对应 h文件
    /// name: MSG_GET_FRISTCHARGE_WEAPON_RESULT
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_GetWeaponResult")]
    public class GM_GetWeaponResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// m_result is also the wire name given in the attribute, but only tag 1 is encoded.
        /// Renaming the property or that name would not change the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        private int _m_result;


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
