/*
 * Protobuf-net contract of four required ints (number, objectid, num, invitenum) at tags 1 to 4.
 * It is the element type of the inviteReward list in GM_InviteRewardCollect.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_InviteReward")]
    public class GM_InviteReward : IExtensible
    {
        /// <summary>
        /// It has the same name and tag as the single field of GM_GetInviteRewardRequest, though
        /// nothing in this class links the two.
        /// </summary>
        private int _number;
        [ProtoMember(1, IsRequired = true, Name=@"number", DataFormat = DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _objectid;
        [ProtoMember(2, IsRequired = true, Name=@"objectid", DataFormat = DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        private int _num;
        [ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// It is required, so a 0 here is still written: one key byte for tag 4 plus one value
        /// byte, two bytes in all.
        /// </summary>
        private int _invitenum;
        [ProtoMember(4, IsRequired = true, Name=@"invitenum", DataFormat = DataFormat.TwosComplement)]
        public int invitenum
        {
            get { return _invitenum; }
            set { _invitenum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
