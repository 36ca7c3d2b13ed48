/*
 * Protobuf-net contract bundling eleven unsigned values with a repeated list of ladderPlayer
 * entries. Tags 1 to 5 are required and always written. Tags 6 to 9, 11 and 12 are optional with a
 * default of 0, so a 0 is left off the wire and an absent field reads back as 0. Members are
 * matched by tag number, not by their order in the class, which is why players at tag 10 can sit
 * before hasgetreward at tag 9.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"ladderList")]
    public class ladderList : IExtensible
    {
        private uint _rewardtime;
        [ProtoMember(1, IsRequired = true, Name=@"rewardtime", DataFormat = DataFormat.TwosComplement)]
        public uint rewardtime
        {
            get { return _rewardtime; }
            set { _rewardtime = value; }
        }
        private uint _lastBuyTime;
        [ProtoMember(2, IsRequired = true, Name=@"lastBuyTime", DataFormat = DataFormat.TwosComplement)]
        public uint lastBuyTime
        {
            get { return _lastBuyTime; }
            set { _lastBuyTime = value; }
        }
        private uint _lastChallengeTime;
        [ProtoMember(3, IsRequired = true, Name=@"lastChallengeTime", DataFormat = DataFormat.TwosComplement)]
        public uint lastChallengeTime
        {
            get { return _lastChallengeTime; }
            set { _lastChallengeTime = value; }
        }
        private uint _buyprise;
        [ProtoMember(4, IsRequired = true, Name=@"buyprise", DataFormat = DataFormat.TwosComplement)]
        public uint buyprise
        {
            get { return _buyprise; }
            set { _buyprise = value; }
        }
        private uint _buytimes;
        [ProtoMember(5, IsRequired = true, Name=@"buytimes", DataFormat = DataFormat.TwosComplement)]
        public uint buytimes
        {
            get { return _buytimes; }
            set { _buytimes = value; }
        }
        /// <summary>
        /// It is optional with DefaultValue 0, so setting it to 0 and setting nothing give the same
        /// bytes, and a reader cannot tell the two apart.
        /// </summary>
        private uint _m_prisepresitige;
        [ProtoMember(6, IsRequired = false, Name=@"m_prisepresitige", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint m_prisepresitige
        {
            get { return _m_prisepresitige; }
            set { _m_prisepresitige = value; }
        }
        private uint _m_bindgold;
        [ProtoMember(7, IsRequired = false, Name=@"m_bindgold", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint m_bindgold
        {
            get { return _m_bindgold; }
            set { _m_bindgold = value; }
        }
        private uint _m_soulstone;
        [ProtoMember(8, IsRequired = false, Name=@"m_soulstone", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint m_soulstone
        {
            get { return _m_soulstone; }
            set { _m_soulstone = value; }
        }
        /// <summary>
        /// Each ladderPlayer is written as its own length-delimited entry with tag 10. Having no
        /// setter, a read fills this existing list.
        /// </summary>
        private readonly List<ladderPlayer> _players = new List<ladderPlayer>();
        [ProtoMember(10, Name=@"players", DataFormat = DataFormat.Default)]
        public List<ladderPlayer> players
        {
            get { return _players; }
        }

        /// <summary>
        /// It is declared after players but uses the lower tag 9. Changing either tag number breaks
        /// compatibility with data written under the other numbers.
        /// </summary>
        private uint _hasgetreward;
        [ProtoMember(9, IsRequired = false, Name=@"hasgetreward", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint hasgetreward
        {
            get { return _hasgetreward; }
            set { _hasgetreward = value; }
        }
        private uint _cdtime;
        [ProtoMember(11, IsRequired = false, Name=@"cdtime", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint cdtime
        {
            get { return _cdtime; }
            set { _cdtime = value; }
        }
        /// <summary>
        /// Like the other optional fields, it is omitted when 0, so a message with every optional
        /// value at 0 carries only tags 1 to 5 and the players.
        /// </summary>
        private uint _costdiamond;
        [ProtoMember(12, IsRequired = false, Name=@"costdiamond", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint costdiamond
        {
            get { return _costdiamond; }
            set { _costdiamond = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
