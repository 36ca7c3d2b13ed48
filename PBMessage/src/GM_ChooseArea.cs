/*
 * Defines a protobuf-net message with three required fields: two integers at tags 1 and 2 and a
 * string at tag 3. Each field is written whatever its value. The tag numbers, not the property
 * names, fix where each value sits on the wire.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ChooseArea")]
  public class GM_ChooseArea : global::ProtoBuf.IExtensible
  {
    public GM_ChooseArea() {}
    
    private int _m_Account;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint: 300 takes two bytes, while any negative
    /// value such as -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_Account
    {
      get { return _m_Account; }
      set { _m_Account = value; }
    }
    private int _m_AreaID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_AreaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_AreaID
    {
      get { return _m_AreaID; }
      set { _m_AreaID = value; }
    }
    private string _m_RandStr;
    /// <summary>
    /// m_RandStr has no initializer, so it stays null until assigned, unlike the optional strings
    /// in these messages that default to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RandStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_RandStr
    {
      get { return _m_RandStr; }
      set { _m_RandStr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
