/*
 * Carries one required 64-bit servertime at tag 1 as a protobuf-net message, with undeclared tags
 * kept in the extension object.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ServerTimeReturn")]
  public class GM_ServerTimeReturn : global::ProtoBuf.IExtensible
  {
    public GM_ServerTimeReturn() {}
    
    private long _servertime;
    /// <summary>
    /// Because the field is required, a value of 0 still produces the tag and a one-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"servertime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long servertime
    {
      get { return _servertime; }
      set { _servertime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
