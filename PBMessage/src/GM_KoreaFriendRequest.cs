/*
 * Protobuf-net contract sending a required roleid together with a repeated list of
 * GM_KoreaAccountInfo entries. Each entry is written as a nested length-delimited message under
 * tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_KoreaFriendRequest")]
    public class GM_KoreaFriendRequest : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Callers can only read this property, so they fill the list with Add rather than
        /// assigning a new list.
        /// </summary>
        private readonly List<GM_KoreaAccountInfo> _koreaAccountInfo = new List<GM_KoreaAccountInfo>();
        [ProtoMember(2, Name=@"koreaAccountInfo", DataFormat = DataFormat.Default)]
        public List<GM_KoreaAccountInfo> koreaAccountInfo
        {
            get { return _koreaAccountInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
