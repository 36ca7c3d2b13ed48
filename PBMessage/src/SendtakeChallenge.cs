/*
 * Protobuf-net contract with one required unsigned targetRoleID at tag 1. As a uint it encodes as
 * a varint of up to five bytes, and 4294967295 needs all five.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"SendtakeChallenge")]
    public class SendtakeChallenge : IExtensible
    {
        private uint _targetRoleID;
        [ProtoMember(1, IsRequired = true, Name=@"targetRoleID", DataFormat = DataFormat.TwosComplement)]
        public uint targetRoleID
        {
            get { return _targetRoleID; }
            set { _targetRoleID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
