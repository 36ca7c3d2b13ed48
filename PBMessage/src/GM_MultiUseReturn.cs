/*
 * Protobuf-net contract returning four required ints at tags 1 to 4: m_result, count, amount and
 * typeid. All four are always written, so even a message of zeros costs eight bytes, two per
 * field.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_MultiUseReturn")]
    public class GM_MultiUseReturn : IExtensible
    {
        private int _m_result;
        [ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        private int _count;
        [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _amount;
        [ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = DataFormat.TwosComplement)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        /// <summary>
        /// It shares the name typeid with the only field of GM_NotifyClinetUseItem, but there it
        /// sits at tag 1 rather than tag 4, so the two are not interchangeable on the wire.
        /// </summary>
        private int _typeid;
        [ProtoMember(4, IsRequired = true, Name=@"typeid", DataFormat = DataFormat.TwosComplement)]
        public int typeid
        {
            get { return _typeid; }
            set { _typeid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
