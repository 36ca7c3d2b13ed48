/*
 * Protobuf-net message with a required playerid at field 1 and a repeated field 2 of
 * GM_NpcShopObjectList entries, each encoded as a nested message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShopObjectListPack")]
    public class GM_NpcShopObjectListPack : IExtensible
    {
        private int _playerid;
        [ProtoMember(1, IsRequired = true, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        public int playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        /// <summary>
        /// The list is readonly and filled by Add. With no entries, nothing is written for field 2,
        /// and a decoded message then has an empty list rather than null.
        /// </summary>
        private readonly List<GM_NpcShopObjectList> _objectlist = new List<GM_NpcShopObjectList>();
        [ProtoMember(2, Name = @"objectlist", DataFormat = DataFormat.Default)]
        public List<GM_NpcShopObjectList> objectlist
        {
            get { return _objectlist; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
} 
