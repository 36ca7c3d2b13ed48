/*
 * Defines a protobuf-net request whose only required member is roleId at tag 1. The optional ip,
 * userId and userGmid are left off the wire while they hold their defaults.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleIdRequest")]
  public class GM_RoleIdRequest : global::ProtoBuf.IExtensible
  {
    public GM_RoleIdRequest() {}
    
    private int _roleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private string _ip = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }
    private int _userId = default(int);
    /// <summary>
    /// userId and userGmid default to 0, so sending 0 for either is the same as not sending it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private long _userGmid = default(long);
    /// <summary>
    /// userGmid is a long; as a varint it needs up to ten bytes, while a value such as 1 fits in
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userGmid
    {
      get { return _userGmid; }
      set { _userGmid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags read from the stream that this class does not declare end up in the extension object
    /// rather than being discarded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
