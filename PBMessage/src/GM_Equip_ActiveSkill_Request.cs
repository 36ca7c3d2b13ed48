/*
 * Protobuf-net request with two required ints, holepos at field 1 and skillid at field 2.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_Equip_ActiveSkill_Request")]
    public class GM_Equip_ActiveSkill_Request : IExtensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net write holepos even when it is 0. For example, holepos 0
        /// still costs two bytes: key 0x08 and value 0x00.
        /// </summary>
        private int _holepos;
        [ProtoMember(1, IsRequired = true, Name = @"holepos", DataFormat = DataFormat.TwosComplement)]
        public int holepos
        {
            get { return _holepos; }
            set { _holepos = value; }
        }
        private int _skillid;
        [ProtoMember(2, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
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
