/*
 * Declares six protobuf-net message contracts that carry only integers: five flat messages, plus
 * GM_BroadCastBattleReport_GM, which nests a repeated list of GM_CampWarBattleReport_GM records.
 * Each class keeps its values in private backing fields behind plain get/set properties.
 * protobuf-net reads and writes those values by ProtoMember tag number, not by property or field
 * name, so renaming a property leaves the wire format alone but changing a tag does not. No member
 * does work beyond storage. Every class implements IExtensible, so unknown fields received on the
 * wire are held in a per-instance extension object instead of being dropped.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarBattleReport_GM")]
  public partial class GM_CampWarBattleReport_GM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Seven int fields back the seven properties one to one; each property only stores and returns
    /// its field, so no range check happens on set and negative or zero values pass through
    /// unchanged.
    /// </summary>
    private int _m_Num;
    private int _m_WinId;
    private int _m_RoseId;
    private int _m_GoldNum;
    private int _m_PresitNum;
    private int _m_WinCurrentKill;
    private int _m_LoseCurrentKill;
    /// <summary>
    /// Starts null and is filled in by protobuf-net only when unknown fields have to be kept; it
    /// belongs to one instance, so two report objects never share extension data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it is 0, so the output
    /// always carries all seven tags; TwosComplement is a plain varint, so 300 takes two bytes
    /// while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Num
    {
      get { return _m_Num; }
      set { _m_Num = value; }
    }
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_WinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_WinId
    {
      get { return _m_WinId; }
      set { _m_WinId = value; }
    }
  
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RoseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RoseId
    {
      get { return _m_RoseId; }
      set { _m_RoseId = value; }
    }
  
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_GoldNum
    {
      get { return _m_GoldNum; }
      set { _m_GoldNum = value; }
    }
  
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_PresitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PresitNum
    {
      get { return _m_PresitNum; }
      set { _m_PresitNum = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_WinCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_WinCurrentKill
    {
      get { return _m_WinCurrentKill; }
      set { _m_WinCurrentKill = value; }
    }
  
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_LoseCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LoseCurrentKill
    {
      get { return _m_LoseCurrentKill; }
      set { _m_LoseCurrentKill = value; }
    }
    /// <summary>
    /// Explicit IExtensible implementation that passes the private extensionObject by reference to
    /// Extensible.GetExtensionObject, which creates it on first need when createIfMissing is true
    /// and may otherwise return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BroadCastBattleReport_GM")]
  public partial class GM_BroadCastBattleReport_GM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Written on its own at tag 1; nothing in this class ties it to the length of
    /// m_CampWarBattleReport, so the two agree only if the sender sets both.
    /// </summary>
    private int _m_Count;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    
    /// <summary>
    /// Readonly list created with the object, so the property never yields null; callers add items
    /// to it instead of assigning a new list, and deserializing into an instance that already holds
    /// items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::PBMessage.GM_CampWarBattleReport_GM> _m_CampWarBattleReport = new global::System.Collections.Generic.List<global::PBMessage.GM_CampWarBattleReport_GM>();
    /// <summary>
    /// No IsRequired here: an empty list writes nothing, and each element is written as its own
    /// length-prefixed tag-2 entry holding a full GM_CampWarBattleReport_GM, so three reports
    /// produce three tag-2 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_CampWarBattleReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PBMessage.GM_CampWarBattleReport_GM> m_CampWarBattleReport
    {
      get { return _m_CampWarBattleReport; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BroadCastRankList_GM")]
  public partial class GM_BroadCastRankList_GM : global::ProtoBuf.IExtensible
  {
    private int _m_RoleId;
    private int _m_CurrentKill;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RoleId
    {
      get { return _m_RoleId; }
      set { _m_RoleId = value; }
    }
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_CurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_CurrentKill
    {
      get { return _m_CurrentKill; }
      set { _m_CurrentKill = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarBattleFight_Return_GM")]
  public partial class GM_CampWarBattleFight_Return_GM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares several property names with GM_CampWarBattleReport_GM but not their tags: m_WinId is
    /// tag 4 here against tag 2 there, so reading bytes of one with the other's contract would put
    /// values into the wrong properties.
    /// </summary>
    private int _m_Result;
    private int _m_Money;
    private int _m_PersitNum;
    private int _m_WinId;
    private int _m_RoseId;
    private int _m_WinCurrentKill;
    private int _m_LoseCurrentKill;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// m_Result sits at tag 1, with m_Money and m_PersitNum at tags 2 and 3; all seven fields are
    /// required, so a default-constructed reply still serializes seven zero-valued fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Money
    {
      get { return _m_Money; }
      set { _m_Money = value; }
    }
  
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_PersitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PersitNum
    {
      get { return _m_PersitNum; }
      set { _m_PersitNum = value; }
    }
  
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_WinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_WinId
    {
      get { return _m_WinId; }
      set { _m_WinId = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_RoseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_RoseId
    {
      get { return _m_RoseId; }
      set { _m_RoseId = value; }
    }
  
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_WinCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_WinCurrentKill
    {
      get { return _m_WinCurrentKill; }
      set { _m_WinCurrentKill = value; }
    }
  
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_LoseCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_LoseCurrentKill
    {
      get { return _m_LoseCurrentKill; }
      set { _m_LoseCurrentKill = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarBattleResult_GM")]
  public partial class GM_CampWarBattleResult_GM : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single required int at tag 1; GM_CampWarBattleResult_GM and GM_CampWarBattleSS_GM share this
    /// exact layout, so their bytes are interchangeable and only the contract type chosen at the
    /// call site tells them apart.
    /// </summary>
    private int _m_Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarBattleSS_GM")]
  public partial class GM_CampWarBattleSS_GM : global::ProtoBuf.IExtensible
  {
    private int _m_Result;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
