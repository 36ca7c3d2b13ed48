/*
 * Describes a PvP ranking reply. GM_PvpRankInfo holds a required role id and a repeated list of
 * GM_PvpRank entries, each a required name string with an int rank. During deserialization
 * protobuf-net appends decoded entries to the readonly rankInfo list rather than replacing it.
 * Both classes keep unrecognized fields in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
    /// <pvp排行>
    /// 6-5-2	GM_PvpRank
    [global::ProtoBuf.ProtoContract(Name = @"GM_PvpRank")]
    [Serializable]
    public partial class GM_PvpRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The name is written as a length-prefixed UTF-8 string. For example, a three-letter ASCII
        /// name takes one key byte, one length byte and three data bytes.
        /// </summary>
        private string _name; //name: string,//排名名称
        private int _rank; //rank: number,//名次
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <排名信息>
    /// 6-5-1	GM_PvpRankInfo
    [global::ProtoBuf.ProtoContract(Name = @"GM_PvpRankInfo")]
    [Serializable]
    public partial class GM_PvpRankInfo : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        private readonly global::System.Collections.Generic.List<GM_PvpRank> _rankInfo = new global::System.Collections.Generic.List<GM_PvpRank>();
        /// <summary>
        /// Where this field is declared has no effect on the wire, which follows tag numbers only.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// Merging another message into an existing instance appends to this list. Use a fresh
        /// instance per message to keep earlier entries out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"rankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_PvpRank> rankInfo
        {
            get { return _rankInfo; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
