/*
 * Protobuf-net message of five required fields: typeid as a long at field 1, then objectnum, flag,
 * subkind and npcid as ints at fields 2 to 5. All five are written on every serialization, even at
 * 0.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_BuyObjectPack")]
    public class GM_NpcShop_BuyObjectPack : IExtensible
    {
        /// <summary>
        /// typeid is a long here, while other shop messages hold typeid as an int. Both encode as
        /// the same varint, so values within int range give identical bytes.
        /// </summary>
        private long _typeid;
        [ProtoMember(1, IsRequired = true, Name = @"typeid", DataFormat = DataFormat.TwosComplement)]
        public long typeid
        {
            get { return _typeid; }
            set { _typeid = value; }
        }
        /// <summary>
        /// objectnum 300 encodes as key 0x10, then 0xAC 0x02.
        /// </summary>
        private int _objectnum;
        [ProtoMember(2, IsRequired = true, Name = @"objectnum", DataFormat = DataFormat.TwosComplement)]
        public int objectnum
        {
            get { return _objectnum; }
            set { _objectnum = value; }
        }
        private int _flag;
        [ProtoMember(3, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private int _subkind;
        [ProtoMember(4, IsRequired = true, Name = @"subkind", DataFormat = DataFormat.TwosComplement)]
        public int subkind
        {
            get { return _subkind; }
            set { _subkind = value; }
        }
        private int _npcid;
        [ProtoMember(5, IsRequired = true, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
        public int npcid
        {
            get { return _npcid; }
            set { _npcid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
