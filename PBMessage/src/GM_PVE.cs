/*
 * Declares three single-field protobuf-net contracts, GM_FBWaitRequest, GM_PauseGameRequest and
 * GM_PauseGameResult, each holding one required int at tag 1 plus an extension object for unknown
 * fields. Because all three share that layout, bytes from any one can be read as any other, so the
 * type passed to the serializer decides how they are interpreted.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBWaitRequest")]
  public partial class GM_FBWaitRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required, so a waitTime of 0 is still written, as key 0x08 followed by byte 0x00.
    /// </summary>
    private int _waitTime;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"waitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int waitTime
    {
      get { return _waitTime; }
      set { _waitTime = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PauseGameRequest")]
  public partial class GM_PauseGameRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sits at tag 1 like waitTime; a negative id would take ten bytes as a TwosComplement varint.
    /// </summary>
    private int _m_FBid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_FBid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_FBid
    {
      get { return _m_FBid; }
      set { _m_FBid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PauseGameResult")]
  public partial class GM_PauseGameResult : global::ProtoBuf.IExtensible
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
