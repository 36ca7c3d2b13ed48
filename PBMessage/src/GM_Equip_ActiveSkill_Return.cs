/*
 * Reply with required ints result, holepos and skillid at fields 1 to 3. holepos and skillid sit
 * one field number higher than in GM_Equip_ActiveSkill_Request, so bytes of one decoded as the
 * other put values in the wrong fields.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_Equip_ActiveSkill_Return")]
    public class GM_Equip_ActiveSkill_Return : IExtensible
    {
        /// <summary>
        /// TwosComplement is a plain varint. A negative result such as -1 takes ten bytes, while 0
        /// takes one byte and is still written because the field is required.
        /// </summary>
        private int _result;
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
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
