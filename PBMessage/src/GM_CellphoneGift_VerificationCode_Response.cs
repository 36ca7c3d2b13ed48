/*
 * Carries one required integer result as a protobuf-net message at tag 1. Because the field is
 * required, it is written even when it holds 0. Any tags this class does not declare are kept in
 * the extension object when the message is read.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CellphoneGift_VerificationCode_Response")]
  public class GM_CellphoneGift_VerificationCode_Response : global::ProtoBuf.IExtensible
  {
    public GM_CellphoneGift_VerificationCode_Response() {}
    
    private int _verifResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"verifResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int verifResult
    {
      get { return _verifResult; }
      set { _verifResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// GetExtensionObject creates the store for undeclared tags only when createIfMissing is true,
    /// so an instance with none keeps extensionObject null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
