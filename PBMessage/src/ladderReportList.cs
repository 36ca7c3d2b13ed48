/*
 * Protobuf-net contract holding a repeated list of ladderReport entries at tag 1 and a required
 * int count at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMessage
{
    [Serializable, ProtoContract(Name=@"ladderReportList")]
    public class ladderReportList : IExtensible
    {
        private readonly List<ladderReport> _reports = new List<ladderReport>();
        [ProtoMember(1, Name=@"reports", DataFormat = DataFormat.Default)]
        public List<ladderReport> reports
        {
            get { return _reports; }
        }

        /// <summary>
        /// It is set on its own; nothing in this class ties it to reports.Count, so the two can
        /// differ.
        /// </summary>
        private int _count;
        [ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
