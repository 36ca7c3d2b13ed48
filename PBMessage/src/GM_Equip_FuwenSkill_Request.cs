/*
 * Protobuf-net request holding a skillid and a fuwenskillid as required ints at fields 1 and 2.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_Equip_FuwenSkill_Request")]
    public class GM_Equip_FuwenSkill_Request : IExtensible
    {
        private int _skillid;
        [ProtoMember(1, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        /// <summary>
        /// GM_Equip_FuwenSkill_Return repeats skillid and fuwenskillid at fields 2 and 3, behind
        /// its result field, so the numbering differs between the pair.
        /// </summary>
        private int _fuwenskillid;
        [ProtoMember(2, IsRequired = true, Name = @"fuwenskillid", DataFormat = DataFormat.TwosComplement)]
        public int fuwenskillid
        {
            get { return _fuwenskillid; }
            set { _fuwenskillid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
