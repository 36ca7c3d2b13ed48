/*
 * Protobuf-net contract holding a single required int typeid at tag 1, written as a plain varint:
 * small positive ids take one byte, while a negative id takes ten.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_NotifyClinetUseItem")]
    public class GM_NotifyClinetUseItem : IExtensible
    {
        private int _typeid;
        [ProtoMember(1, IsRequired = true, Name=@"typeid", DataFormat = DataFormat.TwosComplement)]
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
