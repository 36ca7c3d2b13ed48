/*
 * Carries a required 64-bit clientTime at tag 1 and a required 32-bit timedelay at tag 2 as a
 * protobuf-net message.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ClientTimeReturn")]
  public class GM_ClientTimeReturn : global::ProtoBuf.IExtensible
  {
    public GM_ClientTimeReturn() {}
    
    private long _clientTime;
    /// <summary>
    /// The long is varint-encoded, so small non-negative values stay short on the wire while
    /// negatives take ten bytes; nothing in this class fixes its unit or epoch.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clientTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long clientTime
    {
      get { return _clientTime; }
      set { _clientTime = value; }
    }
    private int _timedelay;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timedelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timedelay
    {
      get { return _timedelay; }
      set { _timedelay = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Undeclared tags read from the stream are stored here rather than dropped, and are written
    /// back out when the message is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
