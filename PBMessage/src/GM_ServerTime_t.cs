/*
 * Wraps a single always-written 64-bit signed value in a protobuf-net message with an
 * unknown-field slot. As a varint, small non-negative values take few bytes and any negative value
 * takes ten.
 */
namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ServerTime_t")]
    public class GM_ServerTime_t : global::ProtoBuf.IExtensible
    {
        private long _time_t = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time_t", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time_t
        {
            get { return _time_t; }
            set { _time_t = value; }
        }
		
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
}
