/*
 * Protobuf-net contract pairing two required strings, userKey and platform, at tags 1 and 2. It is
 * the element type of GM_KoreaFriendRequest.koreaAccountInfo, and its two tags match the first two
 * of GM_GameFriendInfo.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_KoreaAccountInfo")]
    public class GM_KoreaAccountInfo : IExtensible
    {
        private string _userKey;
        [ProtoMember(1, IsRequired = true, Name=@"userKey", DataFormat = DataFormat.Default)]
        public string userKey
        {
            get { return _userKey; }
            set { _userKey = value; }
        }
        private string _platform;
        [ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = DataFormat.Default)]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
