/*
 * Defines a protobuf-net message with two required integers at tags 1 and 2 and an optional IP
 * string at tag 3.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ReadAudio")]
  public class GM_ReadAudio : global::ProtoBuf.IExtensible
  {
    public GM_ReadAudio() {}
    
    private int _aredId;
    /// <summary>
    /// aredId is required, so tag 1 is always written, including when the value is 0 or negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"aredId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int aredId
    {
      get { return _aredId; }
      set { _aredId = value; }
    }
    private int _audioGmid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"audioGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int audioGmid
    {
      get { return _audioGmid; }
      set { _audioGmid = value; }
    }
    private string _IP = "";
    /// <summary>
    /// IP defaults to "" and is skipped on write while empty, so a reader sees an unset address and
    /// an empty one the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string IP
    {
      get { return _IP; }
      set { _IP = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
