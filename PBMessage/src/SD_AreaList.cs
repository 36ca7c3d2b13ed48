/*
 * Wraps a required integer count and a repeated list of SD_Area entries in a protobuf-net message.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SD_AreaList")]
  public class SD_AreaList : global::ProtoBuf.IExtensible
  {
    public SD_AreaList() {}
    
    private int _m_Count;
    /// <summary>
    /// m_Count is stored apart from m_Area, and nothing in this class ties it to m_Area.Count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Count
    {
      get { return _m_Count; }
      set { _m_Count = value; }
    }
    private readonly global::System.Collections.Generic.List<global::PBMessage.SD_Area> _m_Area = new global::System.Collections.Generic.List<global::PBMessage.SD_Area>();
    /// <summary>
    /// The list is created once and exposed without a setter, so it is never null; decoding appends
    /// one SD_Area per tag-2 entry, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"m_Area", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::PBMessage.SD_Area> m_Area
    {
      get { return _m_Area; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
