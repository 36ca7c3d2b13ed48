/*
 * Protobuf-net contract for one entry of ladderReportList.reports: three required bools, a
 * required string name2, a required unsigned actionTime and an optional signed place. It is the
 * only ladder message here whose place is an int rather than a uint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"ladderReport")]
    public class ladderReport : IExtensible
    {
        private bool _challenger;
        [ProtoMember(1, IsRequired = true, Name=@"challenger", DataFormat = DataFormat.Default)]
        public bool challenger
        {
            get { return _challenger; }
            set { _challenger = value; }
        }
        private bool _beat;
        [ProtoMember(2, IsRequired = true, Name=@"beat", DataFormat = DataFormat.Default)]
        public bool beat
        {
            get { return _beat; }
            set { _beat = value; }
        }
        private string _name2;
        [ProtoMember(3, IsRequired = true, Name=@"name2", DataFormat = DataFormat.Default)]
        public string name2
        {
            get { return _name2; }
            set { _name2 = value; }
        }
        /// <summary>
        /// It is an unsigned varint, and this class applies no unit or conversion; it only carries
        /// the number.
        /// </summary>
        private uint _actionTime;
        [ProtoMember(4, IsRequired = true, Name=@"actionTime", DataFormat = DataFormat.TwosComplement)]
        public uint actionTime
        {
            get { return _actionTime; }
            set { _actionTime = value; }
        }
        private bool _placechange;
        [ProtoMember(5, IsRequired = true, Name=@"placechange", DataFormat = DataFormat.Default)]
        public bool placechange
        {
            get { return _placechange; }
            set { _placechange = value; }
        }
        /// <summary>
        /// It is optional with DefaultValue 0, so a place of 0 is not written. Being signed and
        /// TwosComplement, a negative value costs ten bytes instead of one.
        /// </summary>
        private int _place;
        [ProtoMember(6, IsRequired = false, Name=@"place", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int place
        {
            get { return _place; }
            set { _place = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
