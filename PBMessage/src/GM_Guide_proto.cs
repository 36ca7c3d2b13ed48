/*
 * Defines two protobuf-net message contracts. GM_Guides pairs a uint count with a repeated list of
 * GM_Guide entries, and each entry carries two required int fields. protobuf-net reads and writes
 * values through the properties by tag number and fills the readonly guides list in place during
 * deserialization. Each class keeps any fields it does not recognize in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
    /// <引导移动>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Guides")]
    [Serializable]
    public partial class GM_Guides : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Sent as its own field. Nothing in this class keeps it equal to guides.Count, so a sender
        /// has to set both.
        /// </summary>
        private uint _count;
        /// <summary>
        /// Readonly and getter-only, because protobuf-net adds decoded entries to this existing
        /// list. An empty list writes nothing at all for tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_Guide> _guides = new global::System.Collections.Generic.List<GM_Guide>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"guides", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_Guide> guides
        {
            get { return _guides; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <引导/指引>
    [global::ProtoBuf.ProtoContract(Name = @"GM_Guide")]
    [Serializable]
    public partial class GM_Guide : global::ProtoBuf.IExtensible
    {
        private int _guideindex;
        private int _systemindex;

        /// <summary>
        /// IsRequired makes protobuf-net write the index even when it is zero. TwosComplement gives
        /// plain varints, so a negative index would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"guideindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guideindex
        {
            get { return _guideindex; }
            set { _guideindex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"systemindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int systemindex
        {
            get { return _systemindex; }
            set { _systemindex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
