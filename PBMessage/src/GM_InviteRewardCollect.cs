/*
 * Protobuf-net contract whose only content is a repeated list of GM_InviteReward messages at tag
 * 1. An empty list serializes to zero bytes, which read back as an instance with an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_InviteRewardCollect")]
    public class GM_InviteRewardCollect : IExtensible
    {
        private readonly List<GM_InviteReward> _inviteReward = new List<GM_InviteReward>();
        [ProtoMember(1, Name=@"inviteReward", DataFormat = DataFormat.Default)]
        public List<GM_InviteReward> inviteReward
        {
            get { return _inviteReward; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
