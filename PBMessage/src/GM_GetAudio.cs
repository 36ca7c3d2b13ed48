/*
 * Defines a protobuf-net message that mixes three required integer fields at tags 1, 10 and 11
 * with eight optional ones holding names, ids, an audio text and a seconds count. Optional members
 * are left off the wire while they equal their DefaultValue: 0 for numbers and the empty string
 * for text. A reader therefore cannot tell an explicit 0 or "" from a field that was never sent.
 * Required members are written whatever they hold.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetAudio")]
  public class GM_GetAudio : global::ProtoBuf.IExtensible
  {
    public GM_GetAudio() {}
    
    private int _m_result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_result
    {
      get { return _m_result; }
      set { _m_result = value; }
    }
    private int _channel = default(int);
    /// <summary>
    /// The field initializer matches the DefaultValue attribute, so a new instance starts in the
    /// state that is omitted on write; changing one without the other would make an untouched field
    /// appear on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private uint _vip = default(uint);
    /// <summary>
    /// vip is a uint encoded as a varint; values up to 127 fit in one byte and 128 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private string _sendname = "";
    /// <summary>
    /// sendname starts as "" rather than null, so a message read without tag 4 yields an empty
    /// string, not null, because the constructor's field initializer runs before decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sendname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sendname
    {
      get { return _sendname; }
      set { _sendname = value; }
    }
    private int _audioGmid = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"audioGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int audioGmid
    {
      get { return _audioGmid; }
      set { _audioGmid = value; }
    }
    private string _audioInfo = "";
    /// <summary>
    /// audioInfo travels as a length-prefixed UTF-8 string, and no length limit is applied in this
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"audioInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string audioInfo
    {
      get { return _audioInfo; }
      set { _audioInfo = value; }
    }
    private string _recvname = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"recvname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string recvname
    {
      get { return _recvname; }
      set { _recvname = value; }
    }
    private int _sendid = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sendid
    {
      get { return _sendid; }
      set { _sendid = value; }
    }
    private int _audioSecond = default(int);
    /// <summary>
    /// audioSecond has no range check; 0 is its skipped default, so a zero-second value looks the
    /// same as one never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"audioSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int audioSecond
    {
      get { return _audioSecond; }
      set { _audioSecond = value; }
    }
    private int _recvId;
    /// <summary>
    /// recvId is required and has no initializer, so it is written as 0 when never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"recvId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recvId
    {
      get { return _recvId; }
      set { _recvId = value; }
    }
    private uint _recvVip;
    /// <summary>
    /// recvVip is required as well, so tag 11 is always present in the encoded bytes, even at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"recvVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint recvVip
    {
      get { return _recvVip; }
      set { _recvVip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
