/*
 * Reply with result, holepos and skillid as required ints at fields 1 to 3, laid out exactly like
 * GM_Equip_ActiveSkill_Return. Identical values give identical bytes for both.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_Equip_PassiveSkill_Return")]
    public class GM_Equip_PassiveSkill_Return : IExtensible
    {
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// holepos and skillid are field numbers 2 and 3 here but 1 and 2 in
        /// GM_Equip_PassiveSkill_Request. Echoing a request therefore means copying by property
        /// name.
        /// </summary>
        private int _holepos;
        [ProtoMember(2, IsRequired = true, Name = @"holepos", DataFormat = DataFormat.TwosComplement)]
        public int holepos
        {
            get { return _holepos; }
            set { _holepos = value; }
        }
        private int _skillid;
        [ProtoMember(3, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
