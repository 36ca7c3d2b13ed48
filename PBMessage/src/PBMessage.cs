#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivityBasicInfo")]
    public partial class GM_ActivityBasicInfo : global::ProtoBuf.IExtensible
    {
        private int _Id;
        /// <summary>
        /// TwosComplement makes field 1 a plain varint. Small positive ids take one or two bytes,
        /// but a negative id such as -1 is sign-extended to 64 bits and costs ten bytes. IsRequired
        /// makes protobuf-net write the member even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private bool _IsActive;
        /// <summary>
        /// A bool with DataFormat.Default goes on the wire as a varint 0 or 1. Because it is
        /// required, false is still sent as a 0 rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        private float _NextChangeTime;
        /// <summary>
        /// FixedSize stores the float as a 4-byte fixed32 holding its IEEE single-precision bits,
        /// so every value costs the same four bytes whatever its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"NextChangeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float NextChangeTime
        {
            get { return _NextChangeTime; }
            set { _NextChangeTime = value; }
        }
		/// <summary>
		/// Holds fields read from the wire that no ProtoMember of this class claims, so they can be
		/// written back out later. It stays null until something is stored in it.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// This is an explicit IExtensible implementation. Extensible.GetExtensionObject allocates
		/// the storage only when createIfMissing is true. A message that never carried unknown
		/// fields therefore never allocates it, and a caller asking with false gets null back.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivityDetail")]
    public partial class GM_ActivityDetail : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This optional field has a nullable backing. The getter reports 0 while nothing has been
        /// assigned, so through the property an absent AchievementType looks the same as an
        /// explicit 0. Any assignment, even of 0, makes the backing non-null.
        /// </summary>
        private int? _AchievementType = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"AchievementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AchievementType
        {
            get { return _AchievementType ?? default(int); }
            set { _AchievementType = value; }
        }
        /// <summary>
        /// This auto-property is required, so field 2 is written on every serialization, including
        /// when it is 0, unlike the optional members around it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ActivityOrderID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityOrderID { get; set; }
        /// <summary>
        /// ArgStr starts as null, and this class gives it no default value, unlike
        /// GM_OtherActivity.name, which starts as an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ArgStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ArgStr { get; set; }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ArgI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ArgI { get; set; }
        /// <summary>
        /// ArgInt is optional with DefaultValue 0, so protobuf-net leaves field 5 out whenever it
        /// is 0. A reader that finds no field 5 leaves the property at 0, so an explicit 0 and an
        /// absent field decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
        public int ArgInt { get; set; }
        /// <summary>
        /// ArgLong follows the same nullable-backed optional pattern as AchievementType and reads
        /// as 0 until it is assigned.
        /// </summary>
        private long? _ArgLong = default(long?);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ArgLong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ArgLong
        {
            get { return _ArgLong ?? default(long); }
            set { _ArgLong = value; }
        }
        private uint? _ArgUint = default(uint?);
        /// <summary>
        /// TwosComplement on an unsigned type still gives a plain varint. For example, 4000000000
        /// needs 32 bits and so takes five 7-bit groups, five bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ArgUint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ArgUint
        {
            get { return _ArgUint ?? default(uint); }
            set { _ArgUint = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"awardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awardid { get; set; }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"actitemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actitemid { get; set; }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state { get; set; }
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"freegettimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freegettimes { get; set; }
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"gettimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gettimes { get; set; }
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"needgoldtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needgoldtimes { get; set; }
        private uint? _needgold = default(uint?);
        /// <summary>
        /// needgold uses the same nullable-backed optional pattern as ArgUint, so an unassigned
        /// value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"needgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint needgold
        {
            get { return _needgold ?? default(uint); }
            set { _needgold = value; }
        }
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"needtitlenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needtitlenum { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_ActivityIdArray")]
    public partial class GM_ActivityIdArray : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// num and ActivityIds are separate required properties. The class does not derive one from
        /// the other, so the caller sets both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num { get; set; }
        /// <summary>
        /// ActivityIds starts as null. With no IsPacked option it goes on the wire unpacked, as one
        /// varint under field 2 per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ActivityIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int[] ActivityIds { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_Attribute")]
    public partial class GM_Attribute : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type { get; set; }
        /// <summary>
        /// value is a fixed32 float under field 2. type, before it, is an unsigned varint under
        /// field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float value { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_BasicState")]
    public partial class GM_BasicState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields 1 and 2 are optional with nullable backing and read as 0 until assigned. Fields 3
        /// through 13 are required auto-properties that are written on every serialization, zero or
        /// not.
        /// </summary>
        private int? _commonactive = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"commonactive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int commonactive
        {
            get { return _commonactive ?? default(int); }
            set { _commonactive = value; }
        }
        private int? _rechargeactive = default(int?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rechargeactive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rechargeactive
        {
            get { return _rechargeactive ?? default(int); }
            set { _rechargeactive = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxlevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int online { get; set; }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"serverday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverday { get; set; }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"beginningday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beginningday { get; set; }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"awardday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awardday { get; set; }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverid { get; set; }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"disturbancenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int disturbancenum { get; set; }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"battlenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battlenum { get; set; }
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"botnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int botnum { get; set; }
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int layer { get; set; }
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"maxlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxlayer { get; set; }
        /// <summary>
        /// The optional bools at fields 14 and 15 also use nullable backing, so each getter yields
        /// false until its property is assigned.
        /// </summary>
        private bool? _buycishu = default(bool?);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"buycishu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool buycishu
        {
            get { return _buycishu ?? default(bool); }
            set { _buycishu = value; }
        }
        private bool? _isAlwaysCS = default(bool?);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"isAlwaysCS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isAlwaysCS
        {
            get { return _isAlwaysCS ?? default(bool); }
            set { _isAlwaysCS = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_banAccountInfo")]
    public partial class GM_banAccountInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"acctid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int acctid { get; set; }
        /// <summary>
        /// stop is required, so false is written explicitly as a 0 varint under field 2 rather than
        /// left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool stop { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_BanGangNames")]
    public partial class GM_BanGangNames : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// names is get-only and created along with the object, so it is never null.
        /// Deserialization adds each repeated field 1 string to this same list, and a caller
        /// replaces the contents by clearing and refilling it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> names { get; } = new System.Collections.Generic.List<string>();

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_banIpInfo")]
    public partial class GM_banIpInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This class has the same field numbers, formats and member names as GM_banAccountInfo,
        /// including acctid, so equal values in the two classes encode to identical bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"acctid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int acctid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool stop { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_banRoleInfo")]
    public partial class GM_banRoleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This has the same two-field shape as the account and IP variants, except that field 1 is
        /// named roleid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool stop { get; set; }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_BeginningReward")]
    public partial class GM_BeginningReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// objs is a get-only list under field 1. The scalar members that follow use numbers 3 to
        /// 6, and no member uses 2, so an incoming field 2 is kept in the extension slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"objs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<GM_AwardObject> objs { get; } = new System.Collections.Generic.List<GM_AwardObject>();

        private int _activity_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_type
        {
            get { return _activity_type; }
            set { _activity_type = value; }
        }
        /// <summary>
        /// awardmsg and mailtitle are required strings whose plain backing fields start as null
        /// until assigned.
        /// </summary>
        private string _awardmsg;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"awardmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string awardmsg
        {
            get { return _awardmsg; }
            set { _awardmsg = value; }
        }
        private uint _mailID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"mailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint mailID
        {
            get { return _mailID; }
            set { _mailID = value; }
        }
        private string _mailtitle;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"mailtitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mailtitle
        {
            get { return _mailtitle; }
            set { _mailtitle = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_ObjDrop")]
    public partial class GM_ObjDrop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// DropID is required but has a nullable backing. The property always reports a value, 0
        /// until it is set, so the nullable only records whether an assignment ever happened.
        /// </summary>
        private uint? _DropID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint DropID
        {
            get { return _DropID ?? default(uint); }
            set { _DropID = value; }
        }
        private uint? _objID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint objID
        {
            get { return _objID ?? default(uint); }
            set { _objID = value; }
        }
        /// <summary>
        /// objposx and objposy are fixed32 floats under fields 3 and 4. The serializer writes both
        /// with WireType.Fixed32 to match this FixedSize format.
        /// </summary>
        private float? _objposx;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"objposx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float objposx
        {
            get { return _objposx ?? default(float); }
            set { _objposx = value; }
        }
        private float? _objposy;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"objposy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float objposy
        {
            get { return _objposy ?? default(float); }
            set { _objposy = value; }
        }
        /// <summary>
        /// forgeLV and objCount are optional with DefaultValue 0. The serializer's Write skips
        /// fields 5 and 6 when they are 0, so a drop with objCount 0 arrives with no field 6 and
        /// reads back as 0.
        /// </summary>
        private int _forgeLV = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"forgeLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
        public int forgeLV
        {
            get { return _forgeLV; }
            set { _forgeLV = value; }
        }
        private uint _objCount = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"objCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(uint))]
        public uint objCount
        {
            get { return _objCount; }
            set { _objCount = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_Object")]
    public partial class GM_Object : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// objectid is a signed varint and count an unsigned one. Both are required, so a count of
        /// 0 is still sent as field 2.
        /// </summary>
        private int _objectid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        private uint _count = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_OnlineData")]
    public partial class GM_OnlineData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// lefttime is required but has a nullable backing. The getter gives 0 before any
        /// assignment, and the serializer always writes field 1 with whatever the getter returns.
        /// </summary>
        private int? _lefttime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lefttime
        {
            get { return _lefttime ?? default(int); }
            set { _lefttime = value; }
        }
        /// <summary>
        /// objects is get-only and never null. The serializer's Read adds each decoded
        /// GM_RewardObject to this list, and its Write emits each element as a separate field 2
        /// entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GM_RewardObject> objects { get; } = new System.Collections.Generic.List<GM_RewardObject>();

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivity")]
    public partial class GM_OtherActivity : global::ProtoBuf.IExtensible
    {
        private int _activityid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityid
        {
            get { return _activityid; }
            set { _activityid = value; }
        }
        private bool _hasgift = default(bool);
        /// <summary>
        /// hasgift is optional with DefaultValue false, so only true is written under field 2. pos
        /// below behaves the same way, with 0 omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hasgift", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue(default(bool))]
        public bool hasgift
        {
            get { return _hasgift; }
            set { _hasgift = value; }
        }
        /// <summary>
        /// name starts as an empty string, which matches its DefaultValue, so an unset name is left
        /// off the wire. The serializer's Read assigns only a non-null string, so a message without
        /// field 3 leaves name as "".
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivityClass")]
    public partial class GM_OtherActivityClass : global::ProtoBuf.IExtensible
    {
        private int _activityclass = default(int);
        /// <summary>
        /// This is the class's only member, required, under field 1. The serializer's Read for this
        /// class tests field == 1 directly instead of using a switch.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityclass
        {
            get { return _activityclass; }
            set { _activityclass = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherActivityPack")]
    public partial class GM_OtherActivityPack : global::ProtoBuf.IExtensible
    {
        private int _roleid = default(int);
        /// <summary>
        /// roleid and activityclass are required and written every time. They are followed by the
        /// repeated activitys list under field 3, where each entry is a nested GM_OtherActivity
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _activityclass = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"activityclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityclass
        {
            get { return _activityclass; }
            set { _activityclass = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name = @"activitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GM_OtherActivity> activitys { get; } = new System.Collections.Generic.List<GM_OtherActivity>();

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_OtherPlayerResult")]
    public partial class GM_OtherPlayerResult : global::ProtoBuf.IExtensible
    {
        private int _targetid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetid
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private GM_CheckRoleInfo _roleinfo = default(GM_CheckRoleInfo);
        /// <summary>
        /// roleinfo is an optional nested message whose DefaultValue is null. A null roleinfo
        /// writes no field 2, and a reader that meets no field 2 leaves it null, so readers of this
        /// property must allow for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleinfo", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue(default(GM_CheckRoleInfo))]
        public GM_CheckRoleInfo roleinfo
        {
            get { return _roleinfo; }
            set { _roleinfo = value; }
        }
        private int? _title = default(int?);
        /// <summary>
        /// title is required but has a nullable backing, so an unassigned title reads as 0 and the
        /// serializer writes that 0 under field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title
        {
            get { return _title ?? default(int); }
            set { _title = value; }
        }
        [global::ProtoBuf.ProtoMember(4, Name = @"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GMEquipInfo> equip { get; } = new System.Collections.Generic.List<GMEquipInfo>();

        private GM_GangInfoResult _ganginfo = default(GM_GangInfoResult);
        /// <summary>
        /// ganginfo follows the same pattern as roleinfo. As an optional nested message, a null
        /// value means field 5 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ganginfo", DataFormat = global::ProtoBuf.DataFormat.Default)][global::System.ComponentModel.DefaultValue(default(GM_GangInfoResult))]
        public GM_GangInfoResult ganginfo
        {
            get { return _ganginfo; }
            set { _ganginfo = value; }
        }
        private int _viplevel = default(int);
        /// <summary>
        /// viplevel is optional with DefaultValue 0, so field 6 appears on the wire only when it is
        /// non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)][global::System.ComponentModel.DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

    [global::ProtoBuf.ProtoContract(Name = @"GM_PackageGridNotify")]
    public partial class GM_PackageGridNotify : global::ProtoBuf.IExtensible
    {
        private int _PackID = default(int);
        /// <summary>
        /// PackID and ValidCount are both required plain ints. They are always written as varint
        /// fields 1 and 2, even when they are 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PackID
        {
            get { return _PackID; }
            set { _PackID = value; }
        }
        private int _ValidCount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ValidCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ValidCount
        {
            get { return _ValidCount; }
            set { _ValidCount = value; }
        }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
