/*
 * Holds a protobuf-net reply with four required members at tags 1 to 4: an integer result, two
 * strings and an integer port. Each is written on serialization even at 0. Changing a tag number
 * changes the wire layout, so peers built with the old numbers would read values into the wrong
 * members or keep them as unknown fields.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ChooseAreaReturn")]
  public class GM_ChooseAreaReturn : global::ProtoBuf.IExtensible
  {
    public GM_ChooseAreaReturn() {}
    
    private int _m_Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Result
    {
      get { return _m_Result; }
      set { _m_Result = value; }
    }
    private string _m_ServerIP;
    /// <summary>
    /// Both string fields lack initializers and start null, so a new instance holds no text in
    /// either until they are assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_ServerIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_ServerIP
    {
      get { return _m_ServerIP; }
      set { _m_ServerIP = value; }
    }
    private string _m_Password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_Password
    {
      get { return _m_Password; }
      set { _m_Password = value; }
    }
    private int _m_PortNumber;
    /// <summary>
    /// m_PortNumber is a plain int with no range check here; any value from int.MinValue to
    /// int.MaxValue is accepted and written as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_PortNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_PortNumber
    {
      get { return _m_PortNumber; }
      set { _m_PortNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
