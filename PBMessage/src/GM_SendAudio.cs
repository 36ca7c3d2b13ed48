/*
 * Defines a protobuf-net message that carries raw bytes at tag 11 alongside identifiers, names and
 * size counts. Four fields are required and always written: roleId, areaId, channel and the byte
 * array. The seven others are optional and left out while they equal their defaults. Several
 * fields share names with GM_GetAudio but sit at different tag numbers there, so the two types do
 * not share a wire layout.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SendAudio")]
  public class GM_SendAudio : global::ProtoBuf.IExtensible
  {
    public GM_SendAudio() {}
    
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private int _areaId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int areaId
    {
      get { return _areaId; }
      set { _areaId = value; }
    }
    private string _audioInfo = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"audioInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string audioInfo
    {
      get { return _audioInfo; }
      set { _audioInfo = value; }
    }
    private int _channel;
    /// <summary>
    /// channel is required even though it sits between optional fields in tag order; only the tag
    /// number and the required flag affect encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private string _receName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"receName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receName
    {
      get { return _receName; }
      set { _receName = value; }
    }
    private uint _vip = default(uint);
    /// <summary>
    /// vip is a uint at tag 6 here, while GM_GetAudio places its vip at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private string _sendname = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sendname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sendname
    {
      get { return _sendname; }
      set { _sendname = value; }
    }
    private int _audioLength = default(int);
    /// <summary>
    /// audioLength and audioSecond are separate ints, and nothing in this class checks either one
    /// against audioconnect.Length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"audioLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int audioLength
    {
      get { return _audioLength; }
      set { _audioLength = value; }
    }
    private int _audioGmid = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"audioGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int audioGmid
    {
      get { return _audioGmid; }
      set { _audioGmid = value; }
    }
    private int _audioSecond = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"audioSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int audioSecond
    {
      get { return _audioSecond; }
      set { _audioSecond = value; }
    }
    private byte[] _audioconnect;
    /// <summary>
    /// audioconnect has no initializer and is null until assigned; it is written as a
    /// length-prefixed byte block, and the property stores and returns the array reference itself,
    /// so later edits to that array show up in what is serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"audioconnect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] audioconnect
    {
      get { return _audioconnect; }
      set { _audioconnect = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
