/*
 * Defines protobuf-net contracts for reward and charge data. GM_RewardInfo bundles optional
 * currency and experience amounts, two optional percent values, a required gift-bag id and a list
 * of reward objects. GM_ChargeInfo groups four GM_RewardInfo lists (first, once, total, daily)
 * with their state values and two text strings for each group. The classes only store values;
 * protobuf-net serializes them by tag number, and each keeps unknown tags in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace PBMessage
{
    /// <summary>
    /// 对应 h文件 struct   GM_REWARDINFO  
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RewardInfo")]
    public class GM_RewardInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the backing list for objs, declared at the top of the class; its tag-4 property
        /// comes further down. It is readonly and the property has no setter, so decoding appends
        /// into this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_RewardObj> _objs = new global::System.Collections.Generic.List<GM_RewardObj>();
        /// <summary>
        /// Like gold, money, exp and the two percent fields, this is optional with a DefaultValue
        /// of 0: a zero is not written, and a missing tag reads back as 0. Although it is declared
        /// first, tag 5 sits between objs (4) and percentgold (6) on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"chargecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chargecount
        {
            get { return _chargecount; }
            set { _chargecount = value; }
        }
        private int _chargecount;

        /// <summary>
        /// A gold of 250 encodes as 0x08 0xFA 0x01. Because 250 exceeds 127, the varint needs a
        /// second byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _gold;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
        private int _money;
        
        /// <summary>
        /// 对应 h文件   int exp，只是一个经验数值 ，不是表示任务ID的
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _exp;

        /// <summary>
        /// 奖励物品列表
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_RewardObj> objs
        {
            // Each GM_RewardObj is written as a separate length-delimited tag-4 entry with key
            // 0x22. An empty list writes nothing.
            get { return _objs; }
        }

        /// <summary>
        /// percentgold and percentmoney are plain ints with no scale or range applied in this
        /// class, and a 0 is omitted like the other optional fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"percentgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int percentgold
        {
            get { return _percentgold; }
            set { _percentgold = value; }
        }
        private int _percentgold;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"percentmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int percentmoney
        {
            get { return _percentmoney; }
            set { _percentmoney = value; }
        }
        private int _percentmoney;
        
        
        /// <summary>
        /// This is the only required field in GM_RewardInfo. An instance with everything else at 0
        /// and an empty objs list still encodes to two bytes, 0x40 0x00 (8 &lt;&lt; 3 = 64).
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"giftbag_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftbag_objid
        {
            get { return _giftbag_objid; }
            set { _giftbag_objid = value; }
        }
        private int _giftbag_objid;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// 获取奖励充值信息
    /// 对应 h文件 struct   GM_CHARGEDATA  
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_ChargeInfo")]
    public class GM_ChargeInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// firstchargedata and dailychargedata are single required ints, while oncechargedata and
        /// totalchargedata are repeated int lists. Each sits beside the GM_RewardInfo list with the
        /// same prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"firstchargedata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int firstchargedata
        {
            get { return _firstchargedata; }
            set { _firstchargedata = value; }
        }
        private int _firstchargedata;

        /// <summary>
        /// The list is not packed: each int is sent under its own key byte 0x10 (2 &lt;&lt; 3), and
        /// decoding appends to this readonly list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _oncechargedata = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"oncechargedata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> oncechargedata
        {
            get { return _oncechargedata; }
        }

        /// <summary>
        /// Same pattern under tag 3, with key byte 0x18.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _totalchargedata = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"totalchargedata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> totalchargedata
        {
            get { return _totalchargedata; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"dailychargedata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailychargedata
        {
            get { return _dailychargedata; }
            set { _dailychargedata = value; }
        }
        private int _dailychargedata;

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"dailychargecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailychargecount
        {
            get { return _dailychargecount; }
            set { _dailychargecount = value; }
        }
        private int _dailychargecount;

        /// <summary>
        /// Tags 4 to 7 are nested message lists. Each GM_RewardInfo inside is length-delimited, so
        /// its whole bundle, including its own objs list, is embedded per entry; firstcharge
        /// entries use key 0x22.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_RewardInfo> _firstcharge = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"firstcharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RewardInfo> firstcharge
        {
            get { return _firstcharge; }
        }

        private readonly global::System.Collections.Generic.List<GM_RewardInfo> _oncecharge = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"oncecharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RewardInfo> oncecharge
        {
            get { return _oncecharge; }
        }

        private readonly global::System.Collections.Generic.List<GM_RewardInfo> _totalcharge = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(6, Name = @"totalcharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RewardInfo> totalcharge
        {
            get { return _totalcharge; }
        }

        /// <summary>
        /// Tag 7 uses key 0x3A ((7 &lt;&lt; 3) | 2 = 58).
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_RewardInfo> _dailycharge = new global::System.Collections.Generic.List<GM_RewardInfo>();
        [global::ProtoBuf.ProtoMember(7, Name = @"dailycharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RewardInfo> dailycharge
        {
            get { return _dailycharge; }
        }

        /// <summary>
        /// The eight text fields run from tag 11 to tag 18, two per group, and all are required
        /// strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"firsttxt1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string firsttxt1
        {
            get { return _firsttxt1; }
            set { _firsttxt1 = value; }
        }
        private string _firsttxt1;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"firsttxt2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string firsttxt2
        {
            get { return _firsttxt2; }
            set { _firsttxt2 = value; }
        }
        private string _firsttxt2;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"dailytxt1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string dailytxt1
        {
            get { return _dailytxt1; }
            set { _dailytxt1 = value; }
        }
        private string _dailytxt1;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"dailytxt2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string dailytxt2
        {
            get { return _dailytxt2; }
            set { _dailytxt2 = value; }
        }
       
        private string _dailytxt2;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"oncetxt1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string oncetxt1
        {
            get { return _oncetxt1; }
            set { _oncetxt1 = value; }
        }
        private string _oncetxt1;
        /// <summary>
        /// From tag 16 on, the field key no longer fits in one byte. oncetxt2 uses (16 &lt;&lt; 3)
        /// | 2 = 130, sent as the varint 0x82 0x01, so tags 16 to 18 each cost two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"oncetxt2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string oncetxt2
        {
            get { return _oncetxt2; }
            set { _oncetxt2 = value; }
        }
        private string _oncetxt2;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"totaltxt1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string totaltxt1
        {
            get { return _totaltxt1; }
            set { _totaltxt1 = value; }
        }
        private string _totaltxt1;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"totaltxt2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string totaltxt2
        {
            get { return _totaltxt2; }
            set { _totaltxt2 = value; }
        }
        private string _totaltxt2;
        /// <summary>
        /// This is declared last but carries tag 10, so it comes before the text fields (tags 11 to
        /// 18) on the wire. It is a single required int for the total group, separate from the
        /// totalchargedata list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"totalchargecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalchargecount
        {
            get { return _totalchargecount; }
            set { _totalchargecount = value; }
        }
        private int _totalchargecount;

        /// <summary>
        /// Unknown tags read for GM_ChargeInfo are held here. The holder is created only when
        /// protobuf-net requests it, and its contents are written back on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
