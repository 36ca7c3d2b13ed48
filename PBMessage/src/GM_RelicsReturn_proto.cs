/*
 * Defines relic replies. GM_RelicsReturn reports history and current floor, floor, reset and fight
 * counts, a diamond cost and an optional describe text. GM_SweepRelicsReturn returns a result
 * code, a repeated list of GM_SweepObject id/count pairs and the current floor. Six of the seven
 * GM_RelicsReturn fields are required ints; describe is the optional one and defaults to empty.
 * protobuf-net fills the readonly objectdata list in place and keeps unrecognized fields in each
 * instance's extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace PBMessage
{
	/// <遗迹返回>
	[global::ProtoBuf.ProtoContract(Name = @"GM_RelicsReturn")]
    [Serializable]
    public partial class GM_RelicsReturn : global::ProtoBuf.IExtensible
    {
        private int _historyFloor;
        private int _currentFloor;
        private int _floorCount;
        private int _resetCount;
        private int _fightCount;
        private int _needDiamond;
        /// <summary>
        /// Initialized to empty so that a describe field absent from the data decodes as "" rather
        /// than null.
        /// </summary>
        private string _describe = "";

        /// <summary>
        /// historyFloor and currentFloor are independent fields. Nothing here keeps currentFloor at
        /// or below historyFloor or floorCount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"historyFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int historyFloor
        {
            get { return _historyFloor; }
            set { _historyFloor = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"currentFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentFloor
        {
            get { return _currentFloor; }
            set { _currentFloor = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"floorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int floorCount
        {
            get { return _floorCount; }
            set { _floorCount = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"resetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resetCount
        {
            get { return _resetCount; }
            set { _resetCount = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"fightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fightCount
        {
            get { return _fightCount; }
            set { _fightCount = value; }
        }

        /// <summary>
        /// A required int written as a varint, so 50 takes one byte and 500 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"needDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int needDiamond
        {
            get { return _needDiamond; }
            set { _needDiamond = value; }
        }

        /// <summary>
        /// DefaultValue matches the initializer. With IsRequired false, protobuf-net skips writing
        /// describe while it equals "", so an empty text costs no bytes, while a five-character
        /// ASCII text costs 7 (one key byte, one length byte, five data bytes).
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// 扫荡返回
    [global::ProtoBuf.ProtoContract(Name = @"GM_SweepRelicsReturn")]
    [Serializable]
    public partial class GM_SweepRelicsReturn : global::ProtoBuf.IExtensible
    {
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// objectdata sits at tag 2, between two scalar tags. Each GM_SweepObject is its own
        /// length-delimited record, so three objects give three tag-2 records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_SweepObject> _objectdata = new global::System.Collections.Generic.List<GM_SweepObject>();
        [global::ProtoBuf.ProtoMember(2, Name = @"objectdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_SweepObject> objectdata
        {
            get { return _objectdata; }
        }

        private int _currentFloor;
        /// <summary>
        /// Same name as in GM_RelicsReturn but tag 3 here rather than 2. Tags are scoped per
        /// message, so the two never clash.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"currentFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentFloor
        {
            get { return _currentFloor; }
            set { _currentFloor = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GM_SweepObject")]
    [Serializable]
    public partial class GM_SweepObject : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each pair is a required objectid and objectcount, so a zero count is still written.
        /// </summary>
        private int _objectid;
        private int _objectcount;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectcount
        {
            get { return _objectcount; }
            set { _objectcount = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
