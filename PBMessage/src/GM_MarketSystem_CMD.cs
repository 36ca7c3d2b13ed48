/*
 * Declares three RobGoods result contracts and a family of rune-pack contracts. The RobGoods
 * messages are flat sets of always-written ints: a result code with an object id and count, a bare
 * result code, and a snapshot of current and maximum buy counts with a diamond cost and an
 * m_AddEXV amount. GM_RunicPack gathers a role id and five repeated nested lists, one for each
 * record type declared after it. GM_RunicDrawBoxOperate is a separate flat message with a role id,
 * type, race and an optional isGoldOpen value. protobuf-net drives all encoding from the tag
 * attributes, and none of these classes holds logic.
 */
namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GM_RobGoods_Com_Return")]
    public class GM_RobGoods_Com_Return : global::ProtoBuf.IExtensible
    {
        private int _m_Result = default(int);
		/// <summary>
		/// m_Result is a plain signed int. The code gives its values no meaning, and a negative
		/// code costs ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private int _m_objId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objId
        {
            get { return _m_objId; }
            set { _m_objId = value; }
        }
        private int _m_objNum = default(int);
		/// <summary>
		/// m_objNum is carried as is: nothing in this class rejects zero or negative counts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_objNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objNum
        {
            get { return _m_objNum; }
            set { _m_objNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_BuyEXV_Return")]
    public class GM_RobGoods_BuyEXV_Return : global::ProtoBuf.IExtensible
    {
        private int _m_Result = default(int);
		/// <summary>
		/// This message carries only the result code, which is always written even when it is 0
		/// (two bytes, 08 00).
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_BuyEXVInfo_Return")]
    public class GM_RobGoods_BuyEXVInfo_Return : global::ProtoBuf.IExtensible
    {
        private int _m_NowBuyCount = default(int);
		/// <summary>
		/// m_NowBuyCount and m_MaxBuyCount are sent independently. Nothing in this class keeps the
		/// first at or below the second, so a reader should not assume it holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_NowBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_NowBuyCount
        {
            get { return _m_NowBuyCount; }
            set { _m_NowBuyCount = value; }
        }
        private int _m_MaxBuyCount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_MaxBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_MaxBuyCount
        {
            get { return _m_MaxBuyCount; }
            set { _m_MaxBuyCount = value; }
        }
        private int _m_BuyNeedDiamond = default(int);
		/// <summary>
		/// m_BuyNeedDiamond and m_AddEXV are likewise free ints with no bounds applied here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_BuyNeedDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_BuyNeedDiamond
        {
            get { return _m_BuyNeedDiamond; }
            set { _m_BuyNeedDiamond = value; }
        }
        private int _m_AddEXV = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_AddEXV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AddEXV
        {
            get { return _m_AddEXV; }
            set { _m_AddEXV = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 符印
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicPack")]
    public class GM_RunicPack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Here extensionObject is declared before the members, unlike the contracts above. Field
        /// order has no effect on the wire, which depends only on the tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private int _roleId = default(int);
        /// <summary>
        /// roleId is the only scalar in the pack and is always written; everything else arrives
        /// through the five lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private readonly global::System.Collections.Generic.List<GM_RunicGrid> _runics = new global::System.Collections.Generic.List<GM_RunicGrid>();
        /// <summary>
        /// Each list is readonly and initialized, so the getter never returns null. protobuf-net
        /// appends decoded GM_RunicGrid records to it in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"runics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RunicGrid> runics
        {
            get { return _runics; }
        }

        private readonly global::System.Collections.Generic.List<GM_RunicStatue> _statues = new global::System.Collections.Generic.List<GM_RunicStatue>();
        /// <summary>
        /// An empty list writes nothing. A pack with no statues therefore decodes exactly like one
        /// that never had tag 3: to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"statues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RunicStatue> statues
        {
            get { return _statues; }
        }

        private readonly global::System.Collections.Generic.List<GM_RunicEquip> _equip = new global::System.Collections.Generic.List<GM_RunicEquip>();
        /// <summary>
        /// Entries are not packed or sorted, so duplicates of the same part are kept exactly as
        /// they were sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RunicEquip> equip
        {
            get { return _equip; }
        }

        private readonly global::System.Collections.Generic.List<GM_RunicCooling> _cooling = new global::System.Collections.Generic.List<GM_RunicCooling>();
        /// <summary>
        /// The five list tags 2 to 6 all fit single-byte keys, for example (5 &lt;&lt; 3) | 2 =
        /// 0x2A for cooling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"cooling", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RunicCooling> cooling
        {
            get { return _cooling; }
        }

        private readonly global::System.Collections.Generic.List<GM_RunicDrawBox> _drawBox = new global::System.Collections.Generic.List<GM_RunicDrawBox>();
        [global::ProtoBuf.ProtoMember(6, Name = @"drawBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_RunicDrawBox> drawBox
        {
            get { return _drawBox; }
        }

        /// <summary>
        /// Because the unknown-field slot sits on the pack itself, list tags this contract does not
        /// declare are kept rather than dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicGrid")]
    public class GM_RunicGrid : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _typeId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        private int _num = default(int);
        /// <summary>
        /// typeId and num are both required, so every grid entry costs at least four bytes inside
        /// its length-prefixed record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicStatue")]
    public class GM_RunicStatue : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _race = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int race
        {
            get { return _race; }
            set { _race = value; }
        }

        private int _grade = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        private int _lv = default(int);
        /// <summary>
        /// Unlike race and grade, lv, exp and nextExp are optional with default 0. A statue with
        /// race 3, grade 1 and nothing else is written as just 08 03 10 01.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }

        private int _exp = default(int);
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _nextExp = default(int);
        /// <summary>
        /// Nothing here relates exp to nextExp or advances lv when exp reaches nextExp; the three
        /// values are sent as given.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nextExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextExp
        {
            get { return _nextExp; }
            set { _nextExp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicEquip")]
    public class GM_RunicEquip : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _part = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int part
        {
            get { return _part; }
            set { _part = value; }
        }

        private int _race = default(int);
        /// <summary>
        /// A GM_RunicEquip pairs a part with a race through two required ints; the pack may hold
        /// any number of them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int race
        {
            get { return _race; }
            set { _race = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicCooling")]
    public class GM_RunicCooling : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _queueId = default(int);
        /// <summary>
        /// queueId, cooling and maxCooling are all required. The class does not clamp cooling to
        /// maxCooling or reject negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"queueId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int queueId
        {
            get { return _queueId; }
            set { _queueId = value; }
        }

        private int _cooling = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cooling", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cooling
        {
            get { return _cooling; }
            set { _cooling = value; }
        }

        private int _maxCooling = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"maxCooling", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxCooling
        {
            get { return _maxCooling; }
            set { _maxCooling = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicDrawBox")]
    public class GM_RunicDrawBox : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _type = default(int);
        /// <summary>
        /// Draw-box records carry only a type and a cooling value, both always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _cooling = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cooling", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cooling
        {
            get { return _cooling; }
            set { _cooling = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This operate message is flat and separate from GM_RunicPack; it holds no lists and no nested
    /// records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_RunicDrawBoxOperate")]
    public class GM_RunicDrawBoxOperate : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _roleId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _race = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int race
        {
            get { return _race; }
            set { _race = value; }
        }
        
        private int _isGoldOpen = default(int);
        /// <summary>
        /// isGoldOpen is an int, not a bool, so any value is carried as is, and only 0, its
        /// default, is left off the wire.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isGoldOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isGoldOpen
        {
            get { return _isGoldOpen; }
            set { _isGoldOpen = value; }
        }

        /// <summary>
        /// As in the other contracts, the unknown-field slot is created only on demand and is never
        /// exposed publicly.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
