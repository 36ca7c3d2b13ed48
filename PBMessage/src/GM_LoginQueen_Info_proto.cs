/*
 * Carries login queue status as three required int fields with tags 1 to 3. protobuf-net writes
 * them as plain varints even when they are zero. Unrecognized incoming fields are kept in the
 * extension object so they survive a re-serialize.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
    /// <排队信息 协议号：11-5-1>
    [global::ProtoBuf.ProtoContract(Name = @"GM_LoginQueen_Info")]
    [Serializable]
    public partial class GM_LoginQueen_Info : global::ProtoBuf.IExtensible
    {
        private int _queenlen;
        private int _yourplace;
        private int _waitsec;

		/// <summary>
		/// The tag numbers, not the property names, fix the wire layout. Renaming a property is
		/// harmless, but renumbering breaks peers that still use the old tags.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"queenlen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int queenlen
        {
            get { return _queenlen; }
            set { _queenlen = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"yourplace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int yourplace
        {
            get { return _yourplace; }
            set { _yourplace = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"waitsec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int waitsec
        {
            get { return _waitsec; }
            set { _waitsec = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
