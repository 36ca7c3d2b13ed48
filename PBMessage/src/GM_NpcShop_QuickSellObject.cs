/*
 * Protobuf-net element of GM_NpcShop_QuickSellPack.list, with a required long gmid at field 1 and
 * a required int num at field 2.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_QuickSellObject")]
    public class GM_NpcShop_QuickSellObject : IExtensible
    {
        /// <summary>
        /// Unlike the optional gmid in GM_ActiveSkillFuwen and GM_NewSkillHole, this gmid is
        /// required and so is written even when 0.
        /// </summary>
        private long _gmid;
        [ProtoMember(1, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
