/*
 * Protobuf-net request carrying a single required skillid at field 1. GM_NewSkillUpgrade_Return
 * echoes it at field 2, beside result, skilllv and needgold.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NewSkillUpgrade_Request")]
    public class GM_NewSkillUpgrade_Request : IExtensible
    {
        /// <summary>
        /// Even a skillid of 0 is written, as bytes 0x08 0x00.
        /// </summary>
        private int _skillid;
        [ProtoMember(1, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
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
