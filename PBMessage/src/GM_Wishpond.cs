/*
 * Defines eight protobuf-net message contracts that only carry values for serialization.
 * GM_WishPondInfo is the shared building block. GM_WishPond_Return carries a list of them plus one
 * GM_WishPond_Discount, while the plant and harvest returns may each carry a single one as an
 * optional embedded message. The two request classes hold only int identifiers. A nested message
 * is written as a length-prefixed block inside its parent, so its tag numbers apply only within
 * that block and never clash with the parent's.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondInfo")]
    public class GM_WishPondInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// All four fields are required varints with key bytes 0x08, 0x10, 0x18 and 0x20, so each
        /// one is sent even when it is 0.
        /// </summary>
        private int _m_WishId;
        private int _m_WishSeedType;
        private int _m_WishState;
        /// <summary>
        /// A negative value here would cost 10 bytes, since TwosComplement sends the sign-extended
        /// 64-bit form.
        /// </summary>
        private int _m_LeftTime;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondInfo()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishId
        {
            get { return _m_WishId; }
            set { _m_WishId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WishSeedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishSeedType
        {
            get { return _m_WishSeedType; }
            set { _m_WishSeedType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_WishState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishState
        {
            get { return _m_WishState; }
            set { _m_WishState = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_LeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_LeftTime
        {
            get { return _m_LeftTime; }
            set { _m_LeftTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPond_Discount")]
    public class GM_WishPond_Discount : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Five required FixedSize floats take a key byte plus 4 data bytes each, so these fields
        /// alone always make a 25-byte body whatever the values.
        /// </summary>
        private float _m_refresh;
        private float _m_speedup;
        private float _m_Extend;
        private float _m_SeedCost;
        private float _m_Harvest;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPond_Discount()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_refresh", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_refresh
        {
            get { return _m_refresh; }
            set { _m_refresh = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_speedup", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_speedup
        {
            get { return _m_speedup; }
            set { _m_speedup = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Extend", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_Extend
        {
            get { return _m_Extend; }
            set { _m_Extend = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_SeedCost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_SeedCost
        {
            get { return _m_SeedCost; }
            set { _m_SeedCost = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_Harvest", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_Harvest
        {
            get { return _m_Harvest; }
            set { _m_Harvest = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPond_Return")]
    public class GM_WishPond_Return : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Kept separately from _m_WishPondInfo.Count. Nothing in this class keeps the two in step,
        /// so a sender must set both.
        /// </summary>
        private int _m_Count;
        /// <summary>
        /// Created up front for the getter-only property. Deserialization appends decoded entries
        /// to this instance in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_WishPondInfo> _m_WishPondInfo = new global::System.Collections.Generic.List<GM_WishPondInfo>();
        /// <summary>
        /// Starts null, because no initializer creates one, so a sender must assign it. When set,
        /// it is embedded as key 0x1A (tag 3, length-delimited), length byte 0x19, and then the 25
        /// bytes of the five floats: 27 bytes in all.
        /// </summary>
        private GM_WishPond_Discount _m_Discount;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPond_Return()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return _m_Count; }
            set { _m_Count = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"m_WishPondInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_WishPondInfo> m_WishPondInfo
        {
            get { return _m_WishPondInfo; }
        }

        /// <summary>
        /// Marked required, unlike the optional nested messages in the plant and harvest returns,
        /// which may be absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_Discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GM_WishPond_Discount m_Discount
        {
            get { return _m_Discount; }
            set { _m_Discount = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondPlant_Request")]
    public class GM_WishPondPlant_Request : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Both fields are required varints, so a request always carries the pond id and the seed
        /// type, even when both are 0.
        /// </summary>
        private int _m_WishPondId;
        private int _m_WishSeedType;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondPlant_Request()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishPondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishPondId
        {
            get { return _m_WishPondId; }
            set { _m_WishPondId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WishSeedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishSeedType
        {
            get { return _m_WishSeedType; }
            set { _m_WishSeedType = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondPlant_Return")]
    public class GM_WishPondPlant_Return : global::ProtoBuf.IExtensible
    {

        private int _m_Result;
        /// <summary>
        /// Optional with a null default. While null, nothing is written for tag 2, and a reader
        /// that finds no tag 2 leaves it null, so callers must check it before use.
        /// </summary>
        private GM_WishPondInfo _m_WishPondInfo = null;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondPlant_Return()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }

        /// <summary>
        /// default(GM_WishPondInfo) is null, which ties the "omit when default" rule to a missing
        /// reference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_WishPondInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GM_WishPondInfo))]
        public GM_WishPondInfo m_WishPondInfo
        {
            get { return _m_WishPondInfo; }
            set { _m_WishPondInfo = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondHarvest_Request")]
    public class GM_WishPondHarvest_Request : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The only field, required, so the smallest encoding of this request is 0x08 0x00.
        /// </summary>
        private int _m_WishPondId;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondHarvest_Request()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishPondId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishPondId
        {
            get { return _m_WishPondId; }
            set { _m_WishPondId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondHarvestInfo")]
    public class GM_WishPondHarvestInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Both fields are required varints under tags 1 and 2. They hold whatever integers the
        /// sender sets; nothing here restricts them.
        /// </summary>
        private int _m_WishPondHarvestType;
        private int _m_WishPondHarvestNum;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondHarvestInfo()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WishPondHarvestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishPondHarvestType
        {
            get { return _m_WishPondHarvestType; }
            set { _m_WishPondHarvestType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WishPondHarvestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_WishPondHarvestNum
        {
            get { return _m_WishPondHarvestNum; }
            set { _m_WishPondHarvestNum = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WishPondHarvest_Return")]
    public class GM_WishPondHarvest_Return : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The only required field, so a minimal reply carries just this value and nothing else.
        /// </summary>
        private int _m_Result;
        /// <summary>
        /// Optional and null by default. It is set independently of _m_WishPondInfo, so either,
        /// both or neither may arrive.
        /// </summary>
        private GM_WishPondHarvestInfo _m_WishPondHarvestInfo = null;
        /// <summary>
        /// Uses tag 3 here but tag 2 in GM_WishPondPlant_Return. The same type may sit under
        /// different tags in different parents, because each parent defines its own numbering.
        /// </summary>
        private GM_WishPondInfo _m_WishPondInfo = null;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_WishPondHarvest_Return()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_WishPondHarvestInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GM_WishPondHarvestInfo))]
        public GM_WishPondHarvestInfo m_WishPondHarvestInfo
        {
            get { return _m_WishPondHarvestInfo; }
            set { _m_WishPondHarvestInfo = value; }
        }

        /// <summary>
        /// Written only when non-null. A reader must handle this field missing even when
        /// m_WishPondHarvestInfo is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_WishPondInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GM_WishPondInfo))]
        public GM_WishPondInfo m_WishPondInfo
        {
            get { return _m_WishPondInfo; }
            set { _m_WishPondInfo = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
