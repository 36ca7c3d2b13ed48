/*
 * Protobuf-net message with required state and npcid ints and a repeated list of
 * GM_NpcShop_QuickSellObject entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_QuickSellPack")]
    public class GM_NpcShop_QuickSellPack : IExtensible
    {
        /// <summary>
        /// state is required and written even at 0. This class gives its values no meaning.
        /// </summary>
        private int _state;
        [ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// list is declared before npcid yet numbered 3. The wire identity is the field number, so
        /// moving declarations changes nothing, while changing a number changes how every peer
        /// decodes it.
        /// </summary>
        private readonly List<GM_NpcShop_QuickSellObject> _list = new List<GM_NpcShop_QuickSellObject>();
        [ProtoMember(3, Name = @"list", DataFormat = DataFormat.Default)]
        public List<GM_NpcShop_QuickSellObject> list
        {
            get { return _list; }
        }
        private int _npcid;
        [ProtoMember(2, IsRequired = true, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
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
