/*
 * Describes one entry nested in SM_DBAreaAccount.dbAreaInfo as a protobuf-net message. It has
 * three required fields at tags 1 to 3, two integers and a name string, which are written whatever
 * they hold. Three optional integers at tags 4 to 6 are left out while they are 0.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_DBAreaInfo")]
  public class SM_DBAreaInfo : global::ProtoBuf.IExtensible
  {
    public SM_DBAreaInfo() {}
    
    private int _m_roleLevel;
    /// <summary>
    /// m_roleLevel and m_roleProfession are required ints, so both are written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_roleLevel
    {
      get { return _m_roleLevel; }
      set { _m_roleLevel = value; }
    }
    private int _m_roleProfession;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_roleProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_roleProfession
    {
      get { return _m_roleProfession; }
      set { _m_roleProfession = value; }
    }
    private string _m_roleName;
    /// <summary>
    /// m_roleName has no initializer and starts null, unlike the optional string fields elsewhere
    /// that default to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_roleName
    {
      get { return _m_roleName; }
      set { _m_roleName = value; }
    }
    private int _m_accountId = default(int);
    /// <summary>
    /// The three optional ints default to 0, so an element read without tags 4 to 6 reports 0 for
    /// each, the same as one sent with explicit zeros.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_accountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_accountId
    {
      get { return _m_accountId; }
      set { _m_accountId = value; }
    }
    private int _m_roleID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_roleID
    {
      get { return _m_roleID; }
      set { _m_roleID = value; }
    }
    private int _m_areaid = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int m_areaid
    {
      get { return _m_areaid; }
      set { _m_areaid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Undeclared tags inside a nested element are stored on that element's own extension object,
    /// not on the enclosing SM_DBAreaAccount.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
