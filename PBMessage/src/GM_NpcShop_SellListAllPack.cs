/*
 * Protobuf-net message with a required playerid, a required count and a repeated selllist of
 * GM_NpcShop_SellListPack entries at fields 1 to 3. It has the same shape as
 * GM_ActiveSkillFuwenList.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_SellListAllPack")]
    public class GM_NpcShop_SellListAllPack : IExtensible
    {
        private int _playerid;
        [ProtoMember(1, IsRequired = true, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        public int playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        /// <summary>
        /// count travels separately from selllist, and nothing here ties it to selllist.Count. A
        /// reader wanting the entry total can count the decoded list.
        /// </summary>
        private int _count;
        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private readonly List<GM_NpcShop_SellListPack> _selllist = new List<GM_NpcShop_SellListPack>();
        [ProtoMember(3, Name = @"selllist", DataFormat = DataFormat.Default)]
        public List<GM_NpcShop_SellListPack> selllist
        {
            get { return _selllist; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
