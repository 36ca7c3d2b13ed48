/*
 * Protobuf-net reply built only from three repeated fields, holding GM_NewSkillHole,
 * GM_ActiveSkillFuwen and GM_NewSkill entries. With all three lists empty and no extension data,
 * the message encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
        
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_AllNewSkillReturn")]
    public class GM_AllNewSkillReturn : IExtensible
    {
        /// <summary>
        /// Each list is readonly and created at construction, so its getter never returns null.
        /// Callers Add to it rather than replace it.
        /// </summary>
        private readonly List<GM_NewSkillHole> _skillhole = new List<GM_NewSkillHole>();
        [ProtoMember(1, Name = @"skillhole", DataFormat = DataFormat.Default)]
        public List<GM_NewSkillHole> skillhole
        {
            get { return _skillhole; }
        }
  
        private readonly List<GM_ActiveSkillFuwen> _activeskillfuwen = new List<GM_ActiveSkillFuwen>();
        [ProtoMember(2, Name = @"activeskillfuwen", DataFormat = DataFormat.Default)]
        public List<GM_ActiveSkillFuwen> activeskillfuwen
        {
            get { return _activeskillfuwen; }
        }
  
        private readonly List<GM_NewSkill> _skillinfos = new List<GM_NewSkill>();
        [ProtoMember(3, Name = @"skillinfos", DataFormat = DataFormat.Default)]
        public List<GM_NewSkill> skillinfos
        {
            get { return _skillinfos; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
