/*
 * Protobuf-net element type of GM_AllNewSkillReturn.skillhole. It has required holepos, holelock
 * and skillid ints at fields 1 to 3 and an optional gmid long at field 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NewSkillHole")]
    public class GM_NewSkillHole : IExtensible
    {
        private int _holepos;
        [ProtoMember(1, IsRequired = true, Name = @"holepos", DataFormat = DataFormat.TwosComplement)]
        public int holepos
        {
            get { return _holepos; }
            set { _holepos = value; }
        }
        /// <summary>
        /// holelock is written even at 0 since it is required.
        /// </summary>
        private int _holelock;
        [ProtoMember(2, IsRequired = true, Name = @"holelock", DataFormat = DataFormat.TwosComplement)]
        public int holelock
        {
            get { return _holelock; }
            set { _holelock = value; }
        }
        private int _skillid;
        [ProtoMember(3, IsRequired = true, Name = @"skillid", DataFormat = DataFormat.TwosComplement)]
        public int skillid
        {
            get { return _skillid; }
            set { _skillid = value; }
        }
        /// <summary>
        /// The attribute order here is the reverse of GM_ActiveSkillFuwen.gmid but has no effect.
        /// As there, a gmid of 0 is omitted on the wire and read back as 0.
        /// </summary>
        private long _gmid = default(long);
        [DefaultValue(default(long))]
        [ProtoMember(4, IsRequired = false, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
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
