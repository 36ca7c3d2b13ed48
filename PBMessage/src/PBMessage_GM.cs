/*
 * Declares protobuf-net message contracts. Each class carries a few integer, string or list fields
 * and holds no logic of its own: protobuf-net reads the attributes to turn an instance into bytes
 * and back. Three contracts nest through repeated fields: GM_RewardTaskAllPack holds
 * GM_RewardTaskPack items, each of which holds GM_RewardTaskObject items; GM_AllRiseData holds
 * GM_RiseData, which holds GM_Rise; and several GM_RobGoods replies hold lists of small item
 * messages. Every class keeps its own extension slot, so fields unknown to this contract can be
 * kept when a message is read.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace PBMessage
{
  /// <summary>
  /// Outer message of a three-level tree. The tasks field holds GM_RewardTaskPack items, and each
  /// of those holds GM_RewardTaskObject items. protobuf-net serializes the whole tree in one call
  /// on this root, and no class here needs any setup call first.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RewardTaskAllPack")]
  public class GM_RewardTaskAllPack : global::ProtoBuf.IExtensible
  {
    private int _roleid;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it is 0. With TwosComplement
    /// the value goes out as a plain varint, so a value of 1 costs two bytes: key 0x08 (field 1,
    /// wire type 0) and then 0x01. A negative value always takes ten bytes of payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private int _count;
    /// <summary>
    /// count is its own wire field. Nothing in this class ties it to tasks.Count, so a sender must
    /// fill both if a reader relies on them agreeing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// The list is created once and has no setter. protobuf-net therefore adds decoded items into
    /// this same list, and deserializing into an instance that already has items appends to them
    /// instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBMessage.GM_RewardTaskPack> _tasks = new global::System.Collections.Generic.List<PBMessage.GM_RewardTaskPack>();
    /// <summary>
    /// A repeated field of nested messages. Each item is written as its own length-prefixed record
    /// with key (3 &lt;&lt; 3) | 2 = 26. An empty list writes nothing, and an absent field leaves
    /// the list empty rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMessage.GM_RewardTaskPack> tasks
    {
      get { return _tasks; }
    }

    /// <summary>
    /// Holds fields this contract does not know about, so they can be kept and written back. It
    /// stays null until protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the method is reachable only through the IExtensible interface.
    /// Extensible.GetExtensionObject creates the backing store lazily in the ref field above. The
    /// same pattern is repeated in every class below.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One item of GM_RewardTaskAllPack.tasks. It carries two required ints, four optional ints that
  /// default to 0, and a repeated list of GM_RewardTaskObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RewardTaskPack")]
  public class GM_RewardTaskPack : global::ProtoBuf.IExtensible
  {
    private int _position;
    /// <summary>
    /// The number 8 in ProtoMember, not the member's place in the class, identifies this field on
    /// the wire. Its key byte is (8 &lt;&lt; 3) | 0 = 0x40. Changing a tag number breaks
    /// compatibility with peers built against the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    private int _taskid;
    /// <summary>
    /// Field 1 of this message. It is unrelated to field 1 of any other class, because tags are
    /// scoped to their own message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskid
    {
      get { return _taskid; }
      set { _taskid = value; }
    }
    private int _star;
    /// <summary>
    /// Optional with DefaultValue 0, so protobuf-net skips the field when star is 0. On reading, an
    /// absent field leaves the 0 the field already holds. A receiver therefore cannot tell an
    /// explicit 0 from a value that was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private int _reward;
    /// <summary>
    /// Same optional rule as star: a value of 0 is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private int _flag;
    /// <summary>
    /// Optional like star, with tag 5. The tags in this class are not contiguous, and only the
    /// numbers, not their order, matter on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private int _time;
    /// <summary>
    /// Optional int with tag 6. A 0 value is omitted on the wire, and a negative value costs ten
    /// bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// Nested list with tag 7, built the same way as tasks in the parent: read-only, appended to on
    /// deserialization, and silent on the wire when empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBMessage.GM_RewardTaskObject> _objects = new global::System.Collections.Generic.List<PBMessage.GM_RewardTaskObject>();
    [global::ProtoBuf.ProtoMember(7, Name=@"objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMessage.GM_RewardTaskObject> objects
    {
      get { return _objects; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Leaf message of the reward-task tree. All three of its ints are required, so every item writes
  /// three key-value pairs even when the values are 0. With every value 0, an item takes 6 bytes
  /// plus its length prefix inside the parent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RewardTaskObject")]
  public class GM_RewardTaskObject : global::ProtoBuf.IExtensible
  {
    private int _objectid;
    /// <summary>
    /// Required int under tag 1. IsRequired means it is written even at 0, and it has no
    /// DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectid
    {
      get { return _objectid; }
      set { _objectid = value; }
    }
    private int _num;
    /// <summary>
    /// Required int under tag 2. The class does not compare num with getnum or check either against
    /// a range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _getnum;
    /// <summary>
    /// Required int under tag 3. It is serialized independently of num.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"getnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int getnum
    {
      get { return _getnum; }
      set { _getnum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Flat message with two required ints and no nested lists. Both fields are always written, so an
  /// instance with taskid 0 and position 0 still encodes as 4 bytes: 08 00 10 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskOperation")]
  public class GM_TaskOperation : global::ProtoBuf.IExtensible
  {
    private int _taskid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskid
    {
      get { return _taskid; }
      set { _taskid = value; }
    }
    private int _position;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single required int. Because the field is required it is always present, so an
  /// encoded result of 0 is 2 bytes (08 00) rather than an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskOperationResult")]
  public class GM_TaskOperationResult : global::ProtoBuf.IExtensible
  {
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Root of the second nested tree: datas holds GM_RiseData items, and each of those holds GM_Rise
  /// items. The element types are named without the namespace prefix; they resolve because they sit
  /// in the same PBMessage namespace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllRiseData")]
  public class GM_AllRiseData : global::ProtoBuf.IExtensible
  {
    private int _riseLv;
    /// <summary>
    /// Required int written at top level, separate from the riseLevel carried by each GM_RiseData
    /// item. Nothing here links the two values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"riseLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int riseLv
    {
      get { return _riseLv; }
      set { _riseLv = value; }
    }
    /// <summary>
    /// Read-only list filled by protobuf-net during deserialization. Items decoded from the wire
    /// are appended, so reusing an instance without clearing the list first mixes old and new
    /// entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_RiseData> _datas = new global::System.Collections.Generic.List<GM_RiseData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_RiseData> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Middle level of the rise tree. It holds one required int and a list of GM_Rise.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RiseData")]
  public class GM_RiseData : global::ProtoBuf.IExtensible
  {
    private int _riseLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"riseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int riseLevel
    {
      get { return _riseLevel; }
      set { _riseLevel = value; }
    }
    /// <summary>
    /// Same member name as GM_AllRiseData.datas but a different element type. Only the tag number
    /// and the element contract decide how the bytes are read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GM_Rise> _datas = new global::System.Collections.Generic.List<GM_Rise>();
    [global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GM_Rise> datas
    {
      get { return _datas; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Leaf of the rise tree. It has two required ints, one optional int and one optional string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Rise")]
  public class GM_Rise : global::ProtoBuf.IExtensible
  {
    private int _demandtype;
    /// <summary>
    /// Required and written even at 0. It takes tag 1 inside GM_Rise only.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"demandtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int demandtype
    {
      get { return _demandtype; }
      set { _demandtype = value; }
    }
    private int _demandcount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"demandcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int demandcount
    {
      get { return _demandcount; }
      set { _demandcount = value; }
    }
    private int _maxcount;
    /// <summary>
    /// Optional int with default 0. It is dropped from the output when 0 and reads back as 0 when
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxcount
    {
      get { return _maxcount; }
      set { _maxcount = value; }
    }
    /// <summary>
    /// Initialized to an empty string to match DefaultValue(""). An empty value is therefore not
    /// written, and a message without this field deserializes to "" rather than null. A
    /// length-delimited string field here has key (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    private string _describe = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string describe
    {
      get { return _describe; }
      set { _describe = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request message with one required int. Encoded, it is always at least 2 bytes because the
  /// field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_Request")]
  public class GM_RobGoods_Request : global::ProtoBuf.IExtensible
  {
    private int _m_GoodsId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoodsId
    {
      get { return _m_GoodsId; }
      set { _m_GoodsId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request message with one required int under tag 1, laid out the same way as
  /// GM_RobGoods_Request but a separate contract type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoodsPiece_Request")]
  public class GM_RobGoodsPiece_Request : global::ProtoBuf.IExtensible
  {
    private int _m_PieceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PieceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PieceId
    {
      get { return _m_PieceId; }
      set { _m_PieceId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Item type for GM_RobGoods_GoodsInfo_Return.m_Info. It holds two required ints, so each item
  /// always writes both.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_GoodsInfo")]
  public class GM_RobGoods_GoodsInfo : global::ProtoBuf.IExtensible
  {
    private int _m_pieceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_pieceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_pieceId
    {
      get { return _m_pieceId; }
      set { _m_pieceId = value; }
    }
    private int _m_NeedNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_NeedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_NeedNum
    {
      get { return _m_NeedNum; }
      set { _m_NeedNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply made of two required ints followed by a repeated list of GM_RobGoods_GoodsInfo. The
  /// scalar fields are always present, while the list may be empty and then adds no bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_GoodsInfo_Return")]
  public class GM_RobGoods_GoodsInfo_Return : global::ProtoBuf.IExtensible
  {
    private int _m_Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_GoodsId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoodsId
    {
      get { return _m_GoodsId; }
      set { _m_GoodsId = value; }
    }
    /// <summary>
    /// Read-only list. protobuf-net appends each length-prefixed GM_RobGoods_GoodsInfo record it
    /// reads with key 26 to this instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBMessage.GM_RobGoods_GoodsInfo> _m_Info = new global::System.Collections.Generic.List<PBMessage.GM_RobGoods_GoodsInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"m_Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMessage.GM_RobGoods_GoodsInfo> m_Info
    {
      get { return _m_Info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Item type for GM_RobGoods_EntryGoodsUI_Return.m_PlayerInfo. It has five required ints and one
  /// required string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_PlayerInfo")]
  public class GM_RobGoods_PlayerInfo : global::ProtoBuf.IExtensible
  {
    private int _m_RolePos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RolePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RolePos
    {
      get { return _m_RolePos; }
      set { _m_RolePos = value; }
    }
    private int _m_RoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RoleId
    {
      get { return _m_RoleId; }
      set { _m_RoleId = value; }
    }
    private int _m_RolePro;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RolePro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RolePro
    {
      get { return _m_RolePro; }
      set { _m_RolePro = value; }
    }
    private int _m_RoleLv;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_RoleLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RoleLv
    {
      get { return _m_RoleLv; }
      set { _m_RoleLv = value; }
    }
    private string _m_RoleName;
    /// <summary>
    /// The string field has no initializer, so it is null on a new instance, unlike describe in
    /// GM_Rise, which starts as "". Code that reads it should allow for null when no value was set
    /// or received.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_RoleName
    {
      get { return _m_RoleName; }
      set { _m_RoleName = value; }
    }
    private int _m_Probability;
    /// <summary>
    /// Required int under tag 6. As with every TwosComplement int here, the value is sent as a
    /// plain varint, so 100 costs one byte (0x64) and 300 costs two (0xAC 0x02).
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Probability
    {
      get { return _m_Probability; }
      set { _m_Probability = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply carrying a required count and a repeated list of GM_RobGoods_PlayerInfo. The count is a
  /// separate field and is not derived from the list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_EntryGoodsUI_Return")]
  public class GM_RobGoods_EntryGoodsUI_Return : global::ProtoBuf.IExtensible
  {
    private int _m_Count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    /// <summary>
    /// Each player entry is read into a new GM_RobGoods_PlayerInfo and added to this list in wire
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBMessage.GM_RobGoods_PlayerInfo> _m_PlayerInfo = new global::System.Collections.Generic.List<PBMessage.GM_RobGoods_PlayerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"m_PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMessage.GM_RobGoods_PlayerInfo> m_PlayerInfo
    {
      get { return _m_PlayerInfo; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two required ints. No code here checks how they relate to each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_EXV")]
  public class GM_RobGoods_EXV : global::ProtoBuf.IExtensible
  {
    private int _m_MaxEXV;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_MaxEXV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_MaxEXV
    {
      get { return _m_MaxEXV; }
      set { _m_MaxEXV = value; }
    }
    private int _m_NowEXV;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_NowEXV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_NowEXV
    {
      get { return _m_NowEXV; }
      set { _m_NowEXV = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request message with two required ints. An instance with both values 0 still encodes to 4
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_QuickRob_Request")]
  public class GM_RobGoods_QuickRob_Request : global::ProtoBuf.IExtensible
  {
    private int _m_ObjId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ObjId
    {
      get { return _m_ObjId; }
      set { _m_ObjId = value; }
    }
    private int _m_RolePos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RolePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RolePos
    {
      get { return _m_RolePos; }
      set { _m_RolePos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply made of eight required ints. Because all eight are written even when 0, the smallest
  /// encoding is 8 × 2 = 16 bytes: one key byte and one value byte per field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_QuickRob_Return")]
  public class GM_RobGoods_QuickRob_Return : global::ProtoBuf.IExtensible
  {
    private int _m_Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private int _m_ObjId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ObjId
    {
      get { return _m_ObjId; }
      set { _m_ObjId = value; }
    }
    private int _m_ObjNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ObjNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ObjNum
    {
      get { return _m_ObjNum; }
      set { _m_ObjNum = value; }
    }
    private int _m_Exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Exp
    {
      get { return _m_Exp; }
      set { _m_Exp = value; }
    }
    private int _m_Gold;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Gold
    {
      get { return _m_Gold; }
      set { _m_Gold = value; }
    }
    private int _m_SubExv;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_SubExv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_SubExv
    {
      get { return _m_SubExv; }
      set { _m_SubExv = value; }
    }
    private int _m_iswin;
    /// <summary>
    /// Declared as an int rather than a bool, so it can carry any integer. This class does not
    /// restrict it to 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_iswin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_iswin
    {
      get { return _m_iswin; }
      set { _m_iswin = value; }
    }
    private int _m_isget;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_isget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_isget
    {
      get { return _m_isget; }
      set { _m_isget = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request message with a single required int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_OpenFlop_Request")]
  public class GM_RobGoods_OpenFlop_Request : global::ProtoBuf.IExtensible
  {
    private int _m_Pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Pos
    {
      get { return _m_Pos; }
      set { _m_Pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Item type for GM_RobGoods_OpenFlop_Return.m_Reward. It holds three required ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_FlopPosReward")]
  public class GM_RobGoods_FlopPosReward : global::ProtoBuf.IExtensible
  {
    private int _m_Pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Pos
    {
      get { return _m_Pos; }
      set { _m_Pos = value; }
    }
    private int _m_ObjId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ObjId
    {
      get { return _m_ObjId; }
      set { _m_ObjId = value; }
    }
    private int _m_ObjNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ObjNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ObjNum
    {
      get { return _m_ObjNum; }
      set { _m_ObjNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply with a required count and a repeated list of GM_RobGoods_FlopPosReward. Nothing here
  /// ties the list's length to the count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_OpenFlop_Return")]
  public class GM_RobGoods_OpenFlop_Return : global::ProtoBuf.IExtensible
  {
    private int _m_Count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    /// <summary>
    /// Read-only list filled by appending during deserialization. When empty it writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBMessage.GM_RobGoods_FlopPosReward> _m_Reward = new global::System.Collections.Generic.List<PBMessage.GM_RobGoods_FlopPosReward>();
    [global::ProtoBuf.ProtoMember(2, Name=@"m_Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBMessage.GM_RobGoods_FlopPosReward> m_Reward
    {
      get { return _m_Reward; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reply with four required ints. Each is written on every serialization, so a receiver always
  /// finds all four tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_ExvInfo_Return")]
  public class GM_RobGoods_ExvInfo_Return : global::ProtoBuf.IExtensible
  {
    private int _m_CostExv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_CostExv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_CostExv
    {
      get { return _m_CostExv; }
      set { _m_CostExv = value; }
    }
    private int _m_ReTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ReTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ReTime
    {
      get { return _m_ReTime; }
      set { _m_ReTime = value; }
    }
    private int _m_ReExvCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_ReExvCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_ReExvCount
    {
      get { return _m_ReExvCount; }
      set { _m_ReExvCount = value; }
    }
    private int _m_LeftTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_LeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LeftTime
    {
      get { return _m_LeftTime; }
      set { _m_LeftTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request message with one required int. It has the same shape as GM_RobGoods_Request but a
  /// distinct contract name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RobGoods_Com_Request")]
  public class GM_RobGoods_Com_Request : global::ProtoBuf.IExtensible
  {
    private int _m_GoodsId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoodsId
    {
      get { return _m_GoodsId; }
      set { _m_GoodsId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
