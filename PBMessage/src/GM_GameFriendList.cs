/*
 * Protobuf-net contract wrapping a required roleid and area with a repeated list of
 * GM_GameFriendInfo entries. Each entry is written as a length-delimited nested message under tag
 * 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_GameFriendList")]
    public class GM_GameFriendList : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _area;
        [ProtoMember(2, IsRequired = true, Name=@"area", DataFormat = DataFormat.TwosComplement)]
        public int area
        {
            get { return _area; }
            set { _area = value; }
        }
        /// <summary>
        /// There is no setter, so merging data into an instance that already holds entries adds to
        /// them rather than replacing them.
        /// </summary>
        private readonly List<GM_GameFriendInfo> _gameFriendInfo = new List<GM_GameFriendInfo>();
        [ProtoMember(3, Name=@"gameFriendInfo", DataFormat = DataFormat.Default)]
        public List<GM_GameFriendInfo> gameFriendInfo
        {
            get { return _gameFriendInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
