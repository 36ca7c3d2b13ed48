/*
 * Defines a protobuf-net message with three required fields and eight optional ones. The required
 * fields are two integers at tags 1 and 2 and a string at tag 5. The optional fields hold names,
 * counts and ids. Optional fields equal to their DefaultValue are left off the wire, and a reader
 * then sees the initializer value again, so 0 and "" arrive as if never set. Names such as channel
 * and vip also appear in other messages here, but each message numbers its tags on its own.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetChatInfo")]
  public class GM_GetChatInfo : global::ProtoBuf.IExtensible
  {
    public GM_GetChatInfo() {}
    
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private int _channel;
    /// <summary>
    /// Unlike GM_GetAudio, where channel is optional, here it is required, so it is written even at
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _vip = default(int);
    /// <summary>
    /// vip is declared int here, while GM_GetAudio and GM_SendAudio declare vip as uint; a negative
    /// value here encodes as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private string _word;
    /// <summary>
    /// word has no initializer and starts null, unlike the optional strings around it that default
    /// to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"word", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string word
    {
      get { return _word; }
      set { _word = value; }
    }
    private string _receName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"receName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receName
    {
      get { return _receName; }
      set { _receName = value; }
    }
    private uint _repeatTimes = default(uint);
    /// <summary>
    /// repeatTimes and intervalTime are unsigned, so they range from 0 to uint.MaxValue; 0 is also
    /// their default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"repeatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint repeatTimes
    {
      get { return _repeatTimes; }
      set { _repeatTimes = value; }
    }
    private uint _intervalTime = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"intervalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint intervalTime
    {
      get { return _intervalTime; }
      set { _intervalTime = value; }
    }
    private int _receroleid = default(int);
    /// <summary>
    /// receroleid and recevip are optional ints defaulting to 0, so a message read without tags 9
    /// and 10 reports 0 for both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"receroleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int receroleid
    {
      get { return _receroleid; }
      set { _receroleid = value; }
    }
    private int _recevip = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"recevip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recevip
    {
      get { return _recevip; }
      set { _recevip = value; }
    }
    private int _kind = default(int);
    /// <summary>
    /// kind, like the other optional ints, defaults to 0; a sender using 0 as a meaningful kind
    /// must expect it to be left out of the encoded bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
