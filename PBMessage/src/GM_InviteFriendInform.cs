/*
 * Protobuf-net contract with the same shape as GM_ForbidTalkFriendList: a required int roleid at
 * tag 1 and a repeated string userKey at tag 2. Both encode identically, so the bytes alone do not
 * say which of the two was sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_InviteFriendInform")]
    public class GM_InviteFriendInform : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private readonly List<string> _userKey = new List<string>();
        [ProtoMember(2, Name=@"userKey", DataFormat = DataFormat.Default)]
        public List<string> userKey
        {
            get { return _userKey; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
