/*
 * Protobuf-net message sending a roleid, a count and a repeated list of GM_ActiveSkillFuwen
 * entries at fields 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
  
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_ActiveSkillFuwenList")]
    public class GM_ActiveSkillFuwenList : IExtensible
    {
        private int _roleid;
        [ProtoMember(1, IsRequired = true, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// count is a required field of its own. Nothing in this class derives it from
        /// skillfuwen.Count, so a sender must keep the two in step.
        /// </summary>
        private int _count;
        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// The list has no setter, so decoding appends into this list. An empty list writes nothing
        /// for field 3.
        /// </summary>
        private readonly List<GM_ActiveSkillFuwen> _skillfuwen = new List<GM_ActiveSkillFuwen>();
        [ProtoMember(3, Name = @"skillfuwen", DataFormat = DataFormat.Default)]
        public List<GM_ActiveSkillFuwen> skillfuwen
        {
            get { return _skillfuwen; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
