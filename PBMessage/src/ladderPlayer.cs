/*
 * Protobuf-net contract for one entry of ladderList.players, made of a string playername, a bool
 * isChallenge and unsigned ints. Tags 1 to 8 and 10 to 15 are required, so all fourteen are
 * written every time, while tags 16 to 19 are optional and dropped when 0. Tag 9 is not assigned
 * here, so a tag 9 arriving on the wire goes to the extension object instead of a property.
 * Members are matched by tag, so declaration order, such as buycount at tag 14 sitting before
 * CDtime at 10, does not change the format.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"ladderPlayer")]
    public class ladderPlayer : IExtensible
    {
        /// <summary>
        /// It is unsigned here, while the GM_ messages carry roleid as an int. Both use the same
        /// varint form, so values from 0 to 2147483647 encode to the same bytes in either.
        /// </summary>
        private uint _roleid;
        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private uint _place;
        [ProtoMember(2, IsRequired = true, Name=@"place", DataFormat = DataFormat.TwosComplement)]
        public uint place
        {
            get { return _place; }
            set { _place = value; }
        }
        /// <summary>
        /// It is a required string, so an empty string is written as a key byte and a zero length,
        /// and it reads back as empty rather than absent.
        /// </summary>
        private string _playername;
        [ProtoMember(3, IsRequired = true, Name=@"playername", DataFormat = DataFormat.Default)]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        private uint _professionID;
        [ProtoMember(4, IsRequired = true, Name = @"professionID", DataFormat = DataFormat.TwosComplement)]
        public uint professionID
        {
            get { return _professionID; }
            set { _professionID = value; }
        }
        private uint _level;
        [ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _winning;
        [ProtoMember(6, IsRequired = true, Name=@"winning", DataFormat = DataFormat.TwosComplement)]
        public uint winning
        {
            get { return _winning; }
            set { _winning = value; }
        }
        private uint _totalwin;
        [ProtoMember(7, IsRequired = true, Name=@"totalwin", DataFormat = DataFormat.TwosComplement)]
        public uint totalwin
        {
            get { return _totalwin; }
            set { _totalwin = value; }
        }
        private uint _challengeLast;
        [ProtoMember(8, IsRequired = true, Name=@"challengeLast", DataFormat = DataFormat.TwosComplement)]
        public uint challengeLast
        {
            get { return _challengeLast; }
            set { _challengeLast = value; }
        }
        private uint _buycount;
        [ProtoMember(14, IsRequired = true, Name=@"buycount", DataFormat = DataFormat.TwosComplement)]
        public uint buycount
        {
            get { return _buycount; }
            set { _buycount = value; }
        }
        private uint _CDtime;
        [ProtoMember(10, IsRequired = true, Name=@"CDtime", DataFormat = DataFormat.TwosComplement)]
        public uint CDtime
        {
            get { return _CDtime; }
            set { _CDtime = value; }
        }
        /// <summary>
        /// A bool in Default format is a varint of 0 or 1. Because it is required, false is still
        /// written and costs two bytes: the key for tag 11 and the value.
        /// </summary>
        private bool _isChallenge;
        [ProtoMember(11, IsRequired = true, Name=@"isChallenge", DataFormat = DataFormat.Default)]
        public bool isChallenge
        {
            get { return _isChallenge; }
            set { _isChallenge = value; }
        }
        private uint _mosteverrank;
        [ProtoMember(12, IsRequired = true, Name=@"mosteverrank", DataFormat = DataFormat.TwosComplement)]
        public uint mosteverrank
        {
            get { return _mosteverrank; }
            set { _mosteverrank = value; }
        }
        private uint _fightval;
        [ProtoMember(13, IsRequired = true, Name=@"fightval", DataFormat = DataFormat.TwosComplement)]
        public uint fightval
        {
            get { return _fightval; }
            set { _fightval = value; }
        }
        private uint _viplevel;
        [ProtoMember(15, IsRequired = true, Name=@"viplevel", DataFormat = DataFormat.TwosComplement)]
        public uint viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        /// <summary>
        /// This is the first of four optional fields, tags 16 to 19, with DefaultValue 0. Any left
        /// at 0 is not written, and data that lacks these tags still loads with them at 0.
        /// </summary>
        private uint _wuqitype;
        [ProtoMember(16, IsRequired = false, Name=@"wuqitype", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint wuqitype
        {
            get { return _wuqitype; }
            set { _wuqitype = value; }
        }
        private uint _equ_up_type;
        [ProtoMember(17, IsRequired = false, Name=@"equ_up_type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint equ_up_type
        {
            get { return _equ_up_type; }
            set { _equ_up_type = value; }
        }
        private uint _equ_mid_type;
        [ProtoMember(18, IsRequired = false, Name = @"equ_mid_type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint equ_mid_type
        {
            get { return _equ_mid_type; }
            set { _equ_mid_type = value; }
        }
        private uint _equ_down_type;
        [ProtoMember(19, IsRequired = false, Name=@"equ_down_type", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint equ_down_type
        {
            get { return _equ_down_type; }
            set { _equ_down_type = value; }
        }
        /// <summary>
        /// It holds fields whose tags this class does not declare, tag 9 included, so they are kept
        /// when the message is read and written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
