/*
 * Describes one area entry as a protobuf-net message: a required id and name at tags 1 and 2, plus
 * optional state and flag integers at tags 3 and 4. SD_AreaList uses it as the element type of
 * m_Area, so each entry is encoded nested inside that list.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SD_Area")]
  public class SD_Area : global::ProtoBuf.IExtensible
  {
    public SD_Area() {}
    
    private int _m_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_id
    {
      get { return _m_id; }
      set { _m_id = value; }
    }
    private string _m_AreaName;
    /// <summary>
    /// m_AreaName has no initializer and stays null until set, unlike the optional string fields
    /// elsewhere that default to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_AreaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_AreaName
    {
      get { return _m_AreaName; }
      set { _m_AreaName = value; }
    }
    private int _state = default(int);
    /// <summary>
    /// state and flag default to 0 and are left off the wire at 0, so a reader gets 0 back whether
    /// or not the value was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _flag = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
