/*
 * Protobuf-net contract pairing a skillid with a fuwenid, plus an optional gmid.
 * GM_ActiveSkillFuwenList and GM_AllNewSkillReturn carry it as the element type of a repeated
 * field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_ActiveSkillFuwen")]
    public class GM_ActiveSkillFuwen : IExtensible
    {
        private int _skillid;
        [ProtoMember(1, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        private int _fuwenid;
        [ProtoMember(2, IsRequired = true, Name = @"fuwenid", DataFormat = DataFormat.TwosComplement)]
        public int fuwenid
        {
            get { return _fuwenid; }
            set { _fuwenid = value; }
        }
        /// <summary>
        /// gmid is optional with DefaultValue 0. Protobuf-net omits it when it is 0, so a receiver
        /// reads back 0 whether the sender set 0 or never set it.
        /// </summary>
        private long _gmid = default(long);
        [ProtoMember(3, IsRequired = false, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
