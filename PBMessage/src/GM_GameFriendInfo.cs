/*
 * Protobuf-net contract for one friend entry with ten required fields: four strings and six ints,
 * known on the wire by tags 1 through 10. Required members are always written, even when an int
 * holds 0. Instances are the repeated element of GM_GameFriendList. The extension object keeps
 * fields with unknown tags, so they survive a read and a rewrite.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"GM_GameFriendInfo")]
    public class GM_GameFriendInfo : IExtensible
    {
        private string _userKey;
        [ProtoMember(1, IsRequired = true, Name=@"userKey", DataFormat = DataFormat.Default)]
        public string userKey
        {
            get { return _userKey; }
            set { _userKey = value; }
        }
        private string _platform;
        [ProtoMember(2, IsRequired = true, Name=@"platform", DataFormat = DataFormat.Default)]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        /// <summary>
        /// TwosComplement encodes ints as plain varints, not zigzag: 5 takes one byte, 300 takes
        /// two, and any negative value such as -1 takes ten bytes.
        /// </summary>
        private int _roleid;
        [ProtoMember(3, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private string _rolename;
        [ProtoMember(4, IsRequired = true, Name=@"rolename", DataFormat = DataFormat.Default)]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _roleLV;
        [ProtoMember(5, IsRequired = true, Name=@"roleLV", DataFormat = DataFormat.TwosComplement)]
        public int roleLV
        {
            get { return _roleLV; }
            set { _roleLV = value; }
        }
        private int _sword;
        [ProtoMember(6, IsRequired = true, Name=@"sword", DataFormat = DataFormat.TwosComplement)]
        public int sword
        {
            get { return _sword; }
            set { _sword = value; }
        }
        private int _area;
        [ProtoMember(7, IsRequired = true, Name=@"area", DataFormat = DataFormat.TwosComplement)]
        public int area
        {
            get { return _area; }
            set { _area = value; }
        }
        /// <summary>
        /// It is held as a string, so this class applies no format or parsing to it and carries the
        /// text as is.
        /// </summary>
        private string _lastlogintime;
        [ProtoMember(8, IsRequired = true, Name=@"lastlogintime", DataFormat = DataFormat.Default)]
        public string lastlogintime
        {
            get { return _lastlogintime; }
            set { _lastlogintime = value; }
        }
        private int _profession;
        [ProtoMember(9, IsRequired = true, Name=@"profession", DataFormat = DataFormat.TwosComplement)]
        public int profession
        {
            get { return _profession; }
            set { _profession = value; }
        }
        /// <summary>
        /// It is an int rather than a bool, so any value is carried, not only 0 or 1, and this
        /// class gives no meaning to particular values.
        /// </summary>
        private int _isonline;
        [ProtoMember(10, IsRequired = true, Name=@"isonline", DataFormat = DataFormat.TwosComplement)]
        public int isonline
        {
            get { return _isonline; }
            set { _isonline = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
