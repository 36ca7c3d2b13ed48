/*
 * Protobuf-net result message of four required ints, goldnum, equipnum, state and moreGold at
 * fields 1 to 4. Every one is written even when 0.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GM_NpcShop_QuickSell_Result")]
    public class GM_NpcShop_QuickSell_Result : IExtensible
    {
        /// <summary>
        /// goldnum and equipnum are plain ints. A negative value such as -1 would take ten bytes as
        /// a TwosComplement varint.
        /// </summary>
        private int _goldnum;
        [ProtoMember(1, IsRequired = true, Name = @"goldnum", DataFormat = DataFormat.TwosComplement)]
        public int goldnum
        {
            get { return _goldnum; }
            set { _goldnum = value; }
        }
        private int _equipnum;
        [ProtoMember(2, IsRequired = true, Name = @"equipnum", DataFormat = DataFormat.TwosComplement)]
        public int equipnum
        {
            get { return _equipnum; }
            set { _equipnum = value; }
        }
        private int _state;
        [ProtoMember(3, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// The contract name keeps the camel-case moreGold. Names matter for generated schemas,
        /// while the encoded bytes use only field number 4.
        /// </summary>
        private int _moreGold;
        [ProtoMember(4, IsRequired = true, Name = @"moreGold", DataFormat = DataFormat.TwosComplement)]
        public int moreGold
        {
            get { return _moreGold; }
            set { _moreGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
