/*
 * Protobuf-net contract with a single required int, number, at tag 1. Because it is required, the
 * field is written even when it is 0, so the message is never empty on the wire.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_GetInviteRewardRequest")]
    public class GM_GetInviteRewardRequest : IExtensible
    {
        private int _number;
        [ProtoMember(1, IsRequired = true, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
