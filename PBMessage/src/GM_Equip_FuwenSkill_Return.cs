/*
 * Reply with required ints result, skillid and fuwenskillid at fields 1 to 3. The last two match
 * the names in GM_Equip_FuwenSkill_Request but not its field numbers.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_Equip_FuwenSkill_Return")]
    public class GM_Equip_FuwenSkill_Return : IExtensible
    {
        /// <summary>
        /// result is written even when 0 because it is required, so a reader always finds field 1.
        /// This class attaches no meaning to its values.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _skillid;
        [ProtoMember(2, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        private int _fuwenskillid;
        [ProtoMember(3, IsRequired = true, Name = @"fuwenskillid", DataFormat = DataFormat.TwosComplement)]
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
