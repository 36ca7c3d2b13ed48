/*
 * Protobuf-net contract pairing a required int roleid with a repeated string userKey field. The
 * class only holds data, and protobuf-net reads and writes it through the ProtoMember tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_ForbidTalkFriendList")]
    public class GM_ForbidTalkFriendList : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// It is readonly with no setter, so deserializing adds to this same list. An empty list
        /// puts nothing on the wire.
        /// </summary>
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
