/*
 * Protobuf-net request with two required ints, npcid at field 1 and shoptype at field 2.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShopOLRequest")]
    public class GM_NpcShopOLRequest : IExtensible
    {
        private int _npcid;
        [ProtoMember(1, IsRequired = true, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
        public int npcid
        {
            get { return _npcid; }
            set { _npcid = value; }
        }
        private int _shoptype;
        [ProtoMember(2, IsRequired = true, Name = @"shoptype", DataFormat = DataFormat.TwosComplement)]
        public int shoptype
        {
            get { return _shoptype; }
            set { _shoptype = value; }
        }
        /// <summary>
        /// This stays null until protobuf-net asks with createIfMissing true, which it does on
        /// meeting a field number not declared here. Those bytes are then kept and written back
        /// when the message is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
