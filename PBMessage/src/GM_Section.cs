/*
 * Defines protobuf-net contracts for a three-level structure plus a request class and a result
 * class. GM_FBSection_OpenResult holds a list of GM_FBSection_Info, and each of those holds a list
 * of GM_FBSection_Difficulty, so one message can carry the whole tree. Nested lists are created
 * empty with their parent and filled by adding to them. GM_FBSection_GetReward_Request sends
 * copyID and dif, and GM_FBSection_GetReward_Result repeats both next to result and chapter. All
 * scalar values are ints, written by tag number.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_Difficulty")]
  public partial class GM_FBSection_Difficulty : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Eight int fields, seven required and isUnlock optional; nothing here checks that any of them
    /// falls in a range.
    /// </summary>
    private int _one;
    private int _two;
    private int _three;
    private int _dif;
    private int _rewardID;
    private int _rewardNum;
    private int _getState;
    private int _isUnlock;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Tags 1 to 7 are all required, so each difficulty entry writes at least seven keyed varints
    /// even when every value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"one", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int one
    {
      get { return _one; }
      set { _one = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"two", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int two
    {
      get { return _two; }
      set { _two = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"three", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int three
    {
      get { return _three; }
      set { _three = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"dif", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dif
    {
      get { return _dif; }
      set { _dif = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rewardID
    {
      get { return _rewardID; }
      set { _rewardID = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rewardNum
    {
      get { return _rewardNum; }
      set { _rewardNum = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"getState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int getState
    {
      get { return _getState; }
      set { _getState = value; }
    }
    
    /// <summary>
    /// Optional with DefaultValue 0: when isUnlock is 0 it is left out and a reader gets 0 either
    /// way, so a zero and an absent value look alike.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isUnlock
    {
      get { return _isUnlock; }
      set { _isUnlock = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_Info")]
  public partial class GM_FBSection_Info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// copyID, starNum and canEnter back required fields; the difficulty list sits between them at
    /// tag 3.
    /// </summary>
    private int _copyID;
    private int _starNum;
    private int _canEnter;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copyID
    {
      get { return _copyID; }
      set { _copyID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"starNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int starNum
    {
      get { return _starNum; }
      set { _starNum = value; }
    }
    
    /// <summary>
    /// Readonly and never null; deserializing into an instance that already holds entries adds to
    /// them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Difficulty> _info = new global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Difficulty>();
    /// <summary>
    /// Each GM_FBSection_Difficulty is written as a separate length-prefixed tag-3 entry; an empty
    /// list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Difficulty> info
    {
      get { return _info; }
    }
    
    /// <summary>
    /// canEnter uses tag 5 though declared after the list; no member claims tag 4, so a field 4
    /// received from a sender lands in extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"canEnter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int canEnter
    {
      get { return _canEnter; }
      set { _canEnter = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_OpenResult")]
  public partial class GM_FBSection_OpenResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// starNum and curChapter are required ints at tags 1 and 2; the section list follows at tag 3.
    /// </summary>
    private int _starNum;
    private int _curChapter;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"starNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int starNum
    {
      get { return _starNum; }
      set { _starNum = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curChapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int curChapter
    {
      get { return _curChapter; }
      set { _curChapter = value; }
    }
    
    /// <summary>
    /// Second level of nesting: with two sections of three difficulties each, the message holds two
    /// tag-3 entries, and each of those holds its own three tag-3 entries, since GM_FBSection_Info
    /// also uses tag 3 for its list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Info> _sectionInfo = new global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Info>();
    [global::ProtoBuf.ProtoMember(3, Name=@"sectionInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PBMessage.GM_FBSection_Info> sectionInfo
    {
      get { return _sectionInfo; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_GetReward_Request")]
  public partial class GM_FBSection_GetReward_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both fields are required, so a request always carries copyID and dif, even when either is 0.
    /// </summary>
    private int _copyID;
    private int _dif;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copyID
    {
      get { return _copyID; }
      set { _copyID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dif", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dif
    {
      get { return _dif; }
      set { _dif = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_GetReward_Result")]
  public partial class GM_FBSection_GetReward_Result : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Repeats copyID and dif at tags 2 and 3, one higher than in GM_FBSection_GetReward_Request
    /// because result takes tag 1, so the two classes cannot share bytes.
    /// </summary>
    private int _result;
    private int _copyID;
    private int _dif;
    private int _chapter;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"copyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copyID
    {
      get { return _copyID; }
      set { _copyID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dif", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dif
    {
      get { return _dif; }
      set { _dif = value; }
    }

    /// <summary>
    /// chapter is required at tag 4 and is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
