/*
 * Declares plain data classes that protobuf-net turns into protobuf wire bytes and back, matching
 * fields by the number in each ProtoMember attribute rather than by name. Container messages hold
 * lists of element messages: GM_BlessListReturn holds GM_BlessInfo, DB_GangBlessManagerReturn
 * holds DB_GangBlessManagerInfo, GM_GangFB_FBInfo_Return holds GM_GangFB_FBInfo,
 * GM_GangFB_RankInfo_Return holds GM_GangFB_RankInfo, GM_GangFB_TakeFight holds GM_GangFB_Reward,
 * and GM_GangModuleInfoList holds GM_GangModuleInfo. No instance shares state with another, and no
 * call order is needed beyond setting properties before serializing. Each class keeps its own
 * extension slot so that unknown fields read from the wire can be written out again.
 */
namespace PBMessage {
  /// <summary>
  /// Six int fields numbered 1 to 6, all marked required, so each one is written even when it holds
  /// zero. A fresh instance therefore encodes to twelve bytes: a one-byte tag (08, 10, 18, 20, 28,
  /// 30) plus a single 00 for each field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LifeTreeInfo_Return")]
  public class GM_LifeTreeInfo_Return : global::ProtoBuf.IExtensible {
    private int _m_LifeTreeLevel;
    /// <summary>
    /// TwosComplement is the plain varint encoding. A value of 5 becomes 08 05, and 200 becomes 08
    /// C8 01. A negative value such as -1 is sign-extended and takes ten varint bytes after the
    /// tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_LifeTreeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LifeTreeLevel {
      get { return _m_LifeTreeLevel; }
      set { _m_LifeTreeLevel = value; }
    }
    private int _m_LifeTreeNowEXP;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_LifeTreeNowEXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LifeTreeNowEXP {
      get { return _m_LifeTreeNowEXP; }
      set { _m_LifeTreeNowEXP = value; }
    }
    private int _m_LifeTreeMaxEXP;
    /// <summary>
    /// Nothing in this class ties m_LifeTreeNowEXP to m_LifeTreeMaxEXP. A current value above the
    /// maximum, or a negative maximum, is encoded and decoded unchanged, so any such rule has to
    /// live in the code that fills these properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_LifeTreeMaxEXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LifeTreeMaxEXP {
      get { return _m_LifeTreeMaxEXP; }
      set { _m_LifeTreeMaxEXP = value; }
    }
    private int _m_LeftTime;
    /// <summary>
    /// Carried as a bare int. The contract gives it no unit and no range, and a negative value
    /// costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_LeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LeftTime {
      get { return _m_LeftTime; }
      set { _m_LeftTime = value; }
    }
    private int _m_NowCount;
    /// <summary>
    /// m_NowCount and m_MaxCount (field 6) are independent. Like the experience pair above, no
    /// check keeps the first at or below the second.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_NowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_NowCount {
      get { return _m_NowCount; }
      set { _m_NowCount = value; }
    }
    private int _m_MaxCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_MaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_MaxCount {
      get { return _m_MaxCount; }
      set { _m_MaxCount = value; }
    }
    /// <summary>
    /// Starts null and is filled lazily by Extensible.GetExtensionObject only when it is asked with
    /// createIfMissing set to true. Once filled, it keeps fields whose numbers this class does not
    /// declare, so re-serializing the instance passes them along instead of dropping them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so callers only reach it through an
    /// IExtensible reference; protobuf-net uses it that way during reads and writes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ProtoContractAttribute is the same attribute as the ProtoContract used elsewhere in this file,
  /// written in its full form. The contract name appears in schema output but never in the bytes.
  /// With m_roleId at 7, the whole message is 08 07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="DB_GangBlessRequest")]
  public class DB_GangBlessRequest : global::ProtoBuf.IExtensible {
    private int _m_roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_roleId {
      get { return _m_roleId; }
      set { _m_roleId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One required field followed by four optional fields whose DefaultValue is zero. On writing,
  /// protobuf-net skips any optional field equal to its declared default, so an instance with only
  /// m_roleId set to 7 encodes as 08 07, like the request above.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="DB_GangBlessReturn")]
  public class DB_GangBlessReturn : global::ProtoBuf.IExtensible {
    private int _m_roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_roleId {
      get { return _m_roleId; }
      set { _m_roleId = value; }
    }
    private long _m_gmid;
    /// <summary>
    /// Optional long, field 2, tag 10. A value of 300 becomes 10 AC 02. A zero value is omitted
    /// entirely, and a negative value always takes ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long m_gmid {
      get { return _m_gmid; }
      set { _m_gmid = value; }
    }
    private long _m_ganggmid;
    /// <summary>
    /// The backing field also starts at 0. As a result, an m_ganggmid that was never sent and one
    /// sent as zero both read back as 0, and a receiver cannot tell the two apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="m_ganggmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long m_ganggmid {
      get { return _m_ganggmid; }
      set { _m_ganggmid = value; }
    }
    private int _m_blesscount;
    /// <summary>
    /// If the DefaultValue attribute were changed to a non-zero number, values equal to it would
    /// stop being written, while zero would start being sent. That changes the bytes the other side
    /// sees for the same data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="m_blesscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_blesscount {
      get { return _m_blesscount; }
      set { _m_blesscount = value; }
    }
    private int _m_blessstate;
    /// <summary>
    /// Field 5, tag 28. A value of 1 is sent as 28 01, while 0 is left out of the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="m_blessstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_blessstate {
      get { return _m_blessstate; }
      set { _m_blessstate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single required m_blessid. Field numbers are scoped to each message, so m_blessid sits at 1
  /// here and in GM_BlessInfo, at 3 in GM_BlessOperReturn and at 2 in DB_GangBlessManagerInfo
  /// without any clash.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessOperRequest")]
  public class GM_BlessOperRequest : global::ProtoBuf.IExtensible {
    private int _m_blessid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_blessid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blessid {
      get { return _m_blessid; }
      set { _m_blessid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A required state int plus two repeated fields. The lists travel as separate tagged entries
  /// after state, so their lengths are not sent as a count field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="GM_BlessListReturn")]
  public class GM_BlessListReturn : global::ProtoBuf.IExtensible {
    private int _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Getter-only and created in the initializer, so m_datas is never null and cannot be swapped
    /// out. protobuf-net adds decoded items to this existing list, which means decoding into an
    /// instance that already holds items appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_BlessInfo> _m_datas = new global::System.Collections.Generic.List<GM_BlessInfo>();
    /// <summary>
    /// Each GM_BlessInfo is written under tag 12 with a byte-length prefix followed by its own
    /// encoding. An empty list writes nothing, and the reader still gets an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_BlessInfo> m_datas {
      get { return _m_datas; }
    }
  
    private readonly global::System.Collections.Generic.List<string> _m_logs = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Each string becomes its own field-3 entry with a UTF-8 byte-length prefix. For example,
    /// ["a","bc"] becomes 1A 01 61 1A 02 62 63.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> m_logs {
      get { return _m_logs; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Fields 1 to 6 are required and always written; fields 7 and 8 are optional with zero defaults
  /// and are dropped when zero. Instances normally arrive inside GM_BlessListReturn.m_datas.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessInfo")]
  public class GM_BlessInfo : global::ProtoBuf.IExtensible {
    private int _m_blessid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_blessid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blessid {
      get { return _m_blessid; }
      set { _m_blessid = value; }
    }
    private string _m_blessname;
    /// <summary>
    /// Strings are UTF-8 with a length prefix that counts bytes, not characters. "ab" becomes 12 02
    /// 61 62, and a two-byte character adds two to the length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_blessname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_blessname {
      get { return _m_blessname; }
      set { _m_blessname = value; }
    }
    private int _m_blesscount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_blesscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blesscount {
      get { return _m_blesscount; }
      set { _m_blesscount = value; }
    }
    private int _m_costtype;
    /// <summary>
    /// m_costtype and m_cost are two separate ints. This class does not check them against each
    /// other or against any table.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_costtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_costtype {
      get { return _m_costtype; }
      set { _m_costtype = value; }
    }
    private int _m_cost;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_cost {
      get { return _m_cost; }
      set { _m_cost = value; }
    }
    private int _m_postion;
    /// <summary>
    /// The m_postion spelling exists only in the property and contract name. The wire carries field
    /// number 6 (tag 30), so renaming the property leaves the bytes alone, whereas renumbering it
    /// breaks every peer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_postion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_postion {
      get { return _m_postion; }
      set { _m_postion = value; }
    }
    private int _m_hadbless;
    /// <summary>
    /// Optional with a zero default, so 0 is never sent. Field 7 has tag 38, and a value of 1
    /// encodes as 38 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_hadbless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_hadbless {
      get { return _m_hadbless; }
      set { _m_hadbless = value; }
    }
    private int _m_mxcount;
    /// <summary>
    /// Field 8, tag 40. Nothing compares m_mxcount with m_blesscount or m_hadbless.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_mxcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_mxcount {
      get { return _m_mxcount; }
      set { _m_mxcount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required fields in the order int, string, int. Because all are required, even a zero
  /// m_result is written as 08 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessOperReturn")]
  public class GM_BlessOperReturn : global::ProtoBuf.IExtensible {
    private int _m_result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_result {
      get { return _m_result; }
      set { _m_result = value; }
    }
    private string _m_log;
    /// <summary>
    /// A required string sits between two ints. Its length prefix counts UTF-8 bytes, so the
    /// message size grows with the byte length of the text, not with its character count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_log {
      get { return _m_log; }
      set { _m_log = value; }
    }
    private int _m_blessid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_blessid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blessid {
      get { return _m_blessid; }
      set { _m_blessid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DB_GangBlessManagerReturn")]
  public class DB_GangBlessManagerReturn : global::ProtoBuf.IExtensible {
    /// <summary>
    /// m_count is its own required field and is not derived from m_data.Count. A sender can put 5
    /// here while sending two list entries, and both values arrive exactly as written.
    /// </summary>
    private int _m_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_count {
      get { return _m_count; }
      set { _m_count = value; }
    }
    /// <summary>
    /// A read-only list that is never null. Entries keep their insertion order on the wire, and
    /// decoding appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DB_GangBlessManagerInfo> _m_data = new global::System.Collections.Generic.List<DB_GangBlessManagerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"m_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DB_GangBlessManagerInfo> m_data {
      get { return _m_data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DB_GangBlessManagerInfo")]
  public class DB_GangBlessManagerInfo : global::ProtoBuf.IExtensible {
    private long _m_ganggmid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ganggmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_ganggmid {
      get { return _m_ganggmid; }
      set { _m_ganggmid = value; }
    }
    private int _m_blessid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_blessid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blessid {
      get { return _m_blessid; }
      set { _m_blessid = value; }
    }
    private int _m_blesscount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_blesscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_blesscount {
      get { return _m_blesscount; }
      set { _m_blesscount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This message has the same single-field shape as GM_GangFB_RankInfo_Request and
  /// GM_GangFB_Fight_Request. An fbid of 3 encodes as 08 03 in all three, so the bytes alone do not
  /// say which message was sent, and the receiver must learn the type some other way.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_FBInfo_Request")]
  public class GM_GangFB_FBInfo_Request : global::ProtoBuf.IExtensible {
    private int _fbid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_FBInfo")]
  public class GM_GangFB_FBInfo : global::ProtoBuf.IExtensible {
    private int _fbid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private int _challenge;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int challenge {
      get { return _challenge; }
      set { _challenge = value; }
    }
    private int _lefttimes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lefttimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lefttimes {
      get { return _lefttimes; }
      set { _lefttimes = value; }
    }
    private float _percent;
    /// <summary>
    /// FixedSize writes the float as four little-endian IEEE bytes after tag 25, so this field
    /// always costs five bytes. For example, 0.5f becomes 25 00 00 00 3F. NaN and infinities pass
    /// through unchanged, since nothing here checks the range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float percent {
      get { return _percent; }
      set { _percent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_FBInfo_Return")]
  public class GM_GangFB_FBInfo_Return : global::ProtoBuf.IExtensible {
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// A repeated GM_GangFB_FBInfo under tag 12, with each entry length-prefixed. The list is never
    /// null, and an empty list adds no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_GangFB_FBInfo> _fbinfo = new global::System.Collections.Generic.List<GM_GangFB_FBInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fbinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_GangFB_FBInfo> fbinfo {
      get { return _fbinfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_RankInfo_Request")]
  public class GM_GangFB_RankInfo_Request : global::ProtoBuf.IExtensible {
    private int _fbid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_RankInfo")]
  public class GM_GangFB_RankInfo : global::ProtoBuf.IExtensible {
    private int _fbid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private int _rank;
    /// <summary>
    /// Rows keep the order in which they were added to rankinfo. Nothing in these classes sorts
    /// them by rank or checks rank values for gaps or duplicates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
    private string _rolename;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rolename {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _totalmage;
    /// <summary>
    /// Plain varint int. Totals above int.MaxValue cannot be carried, and a negative value costs
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalmage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalmage {
      get { return _totalmage; }
      set { _totalmage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_RankInfo_Return")]
  public class GM_GangFB_RankInfo_Return : global::ProtoBuf.IExtensible {
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The read-only list receives decoded rows by appending, so a reused instance must have its
    /// list cleared before decoding again.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_GangFB_RankInfo> _rankinfo = new global::System.Collections.Generic.List<GM_GangFB_RankInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rankinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_GangFB_RankInfo> rankinfo {
      get { return _rankinfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_Fight_Request")]
  public class GM_GangFB_Fight_Request : global::ProtoBuf.IExtensible {
    private int _fbid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fbid {
      get { return _fbid; }
      set { _fbid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_Fight_Return")]
  public class GM_GangFB_Fight_Return : global::ProtoBuf.IExtensible {
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_Reward")]
  public class GM_GangFB_Reward : global::ProtoBuf.IExtensible {
    private int _objectid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectid {
      get { return _objectid; }
      set { _objectid = value; }
    }
    private int _number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangFB_TakeFight")]
  public class GM_GangFB_TakeFight : global::ProtoBuf.IExtensible {
    private int _damage;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damage {
      get { return _damage; }
      set { _damage = value; }
    }
    private readonly global::System.Collections.Generic.List<GM_GangFB_Reward> _rewards = new global::System.Collections.Generic.List<GM_GangFB_Reward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_GangFB_Reward> rewards {
      get { return _rewards; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangModuleInfo")]
  public class GM_GangModuleInfo : global::ProtoBuf.IExtensible {
    private int _moduleid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"moduleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int moduleid {
      get { return _moduleid; }
      set { _moduleid = value; }
    }
    private int _isUnlock;
    /// <summary>
    /// isUnlock is an int, not a bool. Any int value is accepted, and nothing limits it to 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isUnlock {
      get { return _isUnlock; }
      set { _isUnlock = value; }
    }
    private int _needGangLv;
    /// <summary>
    /// Field 3, tag 18. Nothing relates this value to the m_ganglv carried in GM_GangNotify.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"needGangLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int needGangLv {
      get { return _needGangLv; }
      set { _needGangLv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangModuleInfoList")]
  public class GM_GangModuleInfoList : global::ProtoBuf.IExtensible {
    /// <summary>
    /// hasGang is a separate required int. Nothing here empties gangModuleInfo when hasGang is 0,
    /// so both are sent as set.
    /// </summary>
    private int _hasGang;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hasGang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hasGang {
      get { return _hasGang; }
      set { _hasGang = value; }
    }
    /// <summary>
    /// A read-only list of module entries, each length-prefixed under tag 12. Order is preserved,
    /// and decoding appends to any existing entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_GangModuleInfo> _gangModuleInfo = new global::System.Collections.Generic.List<GM_GangModuleInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"gangModuleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_GangModuleInfo> gangModuleInfo {
      get { return _gangModuleInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_GangNotify")]
  public class GM_GangNotify : global::ProtoBuf.IExtensible {
    private long _m_ganggmid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ganggmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_ganggmid {
      get { return _m_ganggmid; }
      set { _m_ganggmid = value; }
    }
    private int _m_gangexp;
    /// <summary>
    /// Optional fields 2 and 3 default to zero and are omitted when zero. A receiver therefore
    /// reads a missing value and a sent zero as the same 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_gangexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_gangexp {
      get { return _m_gangexp; }
      set { _m_gangexp = value; }
    }
    private int _m_ganglv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_ganglv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_ganglv {
      get { return _m_ganglv; }
      set { _m_ganglv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
