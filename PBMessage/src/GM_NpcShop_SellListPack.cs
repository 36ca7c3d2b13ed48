/*
 * Protobuf-net element type of GM_NpcShop_SellListAllPack.selllist, with seven required fields:
 * typeid, objectnum, gmid, currencyType, currencyNum, seal and bind. Only gmid is a long. Because
 * every field is required, protobuf-net writes all seven for each entry even at 0, so a list of n
 * entries repeats that full record n times.
 */
using System;
using ProtoBuf;
        
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_SellListPack")]
    public class GM_NpcShop_SellListPack : IExtensible
    {
        /// <summary>
        /// typeid is an int here but a long in GM_NpcShop_BuyObjectPack. Copying a value across
        /// needs a cast, and a value above int range does not fit.
        /// </summary>
        private int _typeid;
        [ProtoMember(1, IsRequired = true, Name = @"typeid", DataFormat = DataFormat.TwosComplement)]
        public int typeid
        {
            get { return _typeid; }
            set { _typeid = value; }
        }
        private int _objectnum;
        [ProtoMember(2, IsRequired = true, Name = @"objectnum", DataFormat = DataFormat.TwosComplement)]
        public int objectnum
        {
            get { return _objectnum; }
            set { _objectnum = value; }
        }
        private long _gmid;
        [ProtoMember(3, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        private int _currencyType;
        [ProtoMember(4, IsRequired = true, Name = @"currencyType", DataFormat = DataFormat.TwosComplement)]
        public int currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        /// <summary>
        /// currencyNum 300 encodes as key 0x28, then varint bytes 0xAC 0x02.
        /// </summary>
        private int _currencyNum;
        [ProtoMember(5, IsRequired = true, Name = @"currencyNum", DataFormat = DataFormat.TwosComplement)]
        public int currencyNum
        {
            get { return _currencyNum; }
            set { _currencyNum = value; }
        }
        /// <summary>
        /// seal and bind are plain ints written even at 0.
        /// </summary>
        private int _seal;
        [ProtoMember(6, IsRequired = true, Name = @"seal", DataFormat = DataFormat.TwosComplement)]
        public int seal
        {
            get { return _seal; }
            set { _seal = value; }
        }
        private int _bind;
        [ProtoMember(7, IsRequired = true, Name = @"bind", DataFormat = DataFormat.TwosComplement)]
        public int bind
        {
            get { return _bind; }
            set { _bind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
