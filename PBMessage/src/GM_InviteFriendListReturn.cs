/*
 * Protobuf-net contract carrying a required roleid and a repeated list of userKey strings, laid
 * out on the wire exactly like GM_InviteFriendInform.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_InviteFriendListReturn")]
    public class GM_InviteFriendListReturn : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Strings are written in list order, each as its own tag 2 entry, and are read back in
        /// that same order.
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
