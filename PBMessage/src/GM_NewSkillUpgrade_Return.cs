/*
 * Reply with four required ints at fields 1 to 4: result, skillid, skilllv and needgold. Every
 * field is written even at 0, so a reader always sees all four.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NewSkillUpgrade_Return")]
    public class GM_NewSkillUpgrade_Return : IExtensible
    {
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
        private int _skilllv;
        [ProtoMember(3, IsRequired = true, Name = @"skilllv", DataFormat = DataFormat.TwosComplement)]
        public int skilllv
        {
            get { return _skilllv; }
            set { _skilllv = value; }
        }
        /// <summary>
        /// needgold is an int, so values past 2,147,483,647 cannot be sent. A value of 300 encodes
        /// as key 0x20, then varint bytes 0xAC 0x02.
        /// </summary>
        private int _needgold;
        [ProtoMember(4, IsRequired = true, Name = @"needgold", DataFormat = DataFormat.TwosComplement)]
        public int needgold
        {
            get { return _needgold; }
            set { _needgold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
