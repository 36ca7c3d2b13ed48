/*
 * Protobuf-net message of six required ints at fields 1 to 6: packid, typeid, grid, objectnum,
 * subkind and npcid. It shares objectnum, subkind and npcid with GM_NpcShop_BuyObjectPack under
 * different field numbers (4, 5, 6 here against 2, 4, 5 there), so values move between the two by
 * property name, never by raw bytes.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_SellObjectPack")]
    public class GM_NpcShop_SellObjectPack : IExtensible
    {
        private int _packid;
        [ProtoMember(1, IsRequired = true, Name = @"packid", DataFormat = DataFormat.TwosComplement)]
        public int packid
        {
            get { return _packid; }
            set { _packid = value; }
        }
        /// <summary>
        /// typeid is an int at field 2 here, while GM_NpcShop_BuyObjectPack keeps it as a long at
        /// field 1.
        /// </summary>
        private int _typeid;
        [ProtoMember(2, IsRequired = true, Name = @"typeid", DataFormat = DataFormat.TwosComplement)]
        public int typeid
        {
            get { return _typeid; }
            set { _typeid = value; }
        }
        /// <summary>
        /// grid is written even at 0, and grid 0 encodes as bytes 0x18 0x00.
        /// </summary>
        private int _grid;
        [ProtoMember(3, IsRequired = true, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
        public int grid
        {
            get { return _grid; }
            set { _grid = value; }
        }
        private int _objectnum;
        [ProtoMember(4, IsRequired = true, Name = @"objectnum", DataFormat = DataFormat.TwosComplement)]
        public int objectnum
        {
            get { return _objectnum; }
            set { _objectnum = value; }
        }
        private int _subkind;
        [ProtoMember(5, IsRequired = true, Name = @"subkind", DataFormat = DataFormat.TwosComplement)]
        public int subkind
        {
            get { return _subkind; }
            set { _subkind = value; }
        }
        private int _npcid;
        [ProtoMember(6, IsRequired = true, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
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
