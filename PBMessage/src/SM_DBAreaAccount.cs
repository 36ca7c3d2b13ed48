/*
 * Defines a protobuf-net message built around one required integer, m_roleCount at tag 1, with
 * eight optional members. These are integers for ids, state, flags and counts, a useip string, and
 * a repeated list of SM_DBAreaInfo at tag 7. Optional scalars are written only when they differ
 * from their DefaultValue. The list is written as one length-prefixed SM_DBAreaInfo per element,
 * each encoded with that class's own contract.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_DBAreaAccount")]
  public class SM_DBAreaAccount : global::ProtoBuf.IExtensible
  {
    public SM_DBAreaAccount() {}
    
    private int _m_roleCount;
    /// <summary>
    /// m_roleCount is required and kept apart from dbAreaInfo; nothing here makes it match
    /// dbAreaInfo.Count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_roleCount
    {
      get { return _m_roleCount; }
      set { _m_roleCount = value; }
    }
    private int _serverId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int serverId
    {
      get { return _serverId; }
      set { _serverId = value; }
    }
    private int _serverState = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int serverState
    {
      get { return _serverState; }
      set { _serverState = value; }
    }
    private int _onlinePlayer = default(int);
    /// <summary>
    /// onlinePlayer and the other optional ints default to 0 and are skipped at 0, so a reader sees
    /// 0 either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"onlinePlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int onlinePlayer
    {
      get { return _onlinePlayer; }
      set { _onlinePlayer = value; }
    }
    private string _useip = "";
    /// <summary>
    /// useip defaults to "" and is left out while empty, so a reader cannot tell an unset value
    /// from an empty one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"useip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string useip
    {
      get { return _useip; }
      set { _useip = value; }
    }
    private int _areaId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int areaId
    {
      get { return _areaId; }
      set { _areaId = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PBMessage.SM_DBAreaInfo> _dbAreaInfo = new global::System.Collections.Generic.List<global::PBMessage.SM_DBAreaInfo>();
    /// <summary>
    /// The readonly list is never null and has no setter, so callers add to it; merging bytes into
    /// an instance that already holds items appends the decoded elements after them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"dbAreaInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PBMessage.SM_DBAreaInfo> dbAreaInfo
    {
      get { return _dbAreaInfo; }
    }
  
    private int _serverFlag = default(int);
    /// <summary>
    /// serverFlag at tag 8 is declared after the list at tag 7; declaration order does not change
    /// the encoding, only the tag numbers do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"serverFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int serverFlag
    {
      get { return _serverFlag; }
      set { _serverFlag = value; }
    }
    private int _accountId = default(int);
    /// <summary>
    /// accountId defaults to 0 and is skipped at 0, while each SM_DBAreaInfo element carries its
    /// own m_accountId at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"accountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int accountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
