/*
 * Declares protobuf-net message contracts for a chat record, mine placement and removal, two
 * parallel shop flows with item lists, buy requests and result codes, and pet data with its change
 * and fight messages. Each class only holds data: its properties map to numbered protobuf fields,
 * protobuf-net creates the object through the empty constructor and fills it from the stream, and
 * on writing it emits the fields by number. Container messages such as GM_AddMine, the two shop
 * info returns and GM_NewPetInfoList nest item messages through read-only lists, and
 * GM_NewPetInfoChange nests one optional GM_NewPetInfo. Every class holds an extension store, so
 * fields it does not declare are kept when a message is read and written back.
 */
namespace PBMessage {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 服务器控制发服务端聊天记录
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_MessageSourceRecord")]
    public class SM_MessageSourceRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net by default builds the instance through this parameterless constructor
        /// before assigning the fields it reads. If it were removed while another constructor was
        /// added, deserialization of this type would no longer work.
        /// </summary>
        public SM_MessageSourceRecord() {}

        /// <summary>
        /// The 64-bit id is a plain varint (TwosComplement), so small positive ids take one or two
        /// bytes on the wire, but any negative id takes ten bytes.
        /// </summary>
        private long _id;
        /// <summary>
        /// Stays null until it is set or read. Field 2 is written length-delimited as UTF-8 text.
        /// </summary>
        private string _content;
        /// <summary>
        /// Field 3 has no summary, and this class gives the value no meaning; it is stored and sent
        /// exactly as assigned.
        /// </summary>
        private int _tag;

        /// <summary>
        /// The send time is kept as a string rather than a date type, so its format is whatever the
        /// sender wrote; nothing here parses or checks it.
        /// </summary>
        private string _send_time;
        /// <summary>
        /// Starts null. It is filled only when GetExtensionObject runs with createIfMissing true,
        /// which protobuf-net requests when it meets a field number this class does not declare;
        /// those raw fields are written back out on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// 消息唯一id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 聊天内容
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// IsRequired = true makes protobuf-net write field 3 even when it is 0, so a receiver sees
        /// the key present for every tag value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tag {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// 消息发送时间
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string send_time {
            get { return _send_time; }
            set { _send_time = value; }
        }
        #region IExtensible

        /// <summary>
        /// The implementation is explicit, so the extension store is reachable only through an
        /// IExtensible cast. The field is passed by ref so that Extensible.GetExtensionObject can
        /// assign a newly created store into this instance the first time one is needed.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }


    /// <summary>
    /// Groups mines under one role: roleId is field 1, and each GM_Mine in the list is written as
    /// its own length-delimited entry of repeated field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_AddMine")]
    public class GM_AddMine : global::ProtoBuf.IExtensible
    {
        public GM_AddMine() {}

        private int _roleId;
        /// <summary>
        /// The list is readonly and created up front, so mines is never null and has no setter.
        /// protobuf-net fills it by calling Add on this same instance while reading, and callers
        /// add items the same way instead of assigning a new list. An empty list writes nothing for
        /// field 2.
        /// </summary>
        private readonly List<GM_Mine> _mines = new List<GM_Mine>();
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// No IsRequired here, because a repeated field has no required form; a message with zero
        /// mines is still complete.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"mines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_Mine> mines
        {
            get { return _mines; }
        }
        #region IExtensible

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// One mine entry with a 64-bit id and three 32-bit ints. All four fields carry IsRequired, so
    /// each is written even when it holds 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_Mine")]
    public class GM_Mine : global::ProtoBuf.IExtensible
    {
        public GM_Mine() {}

        private long _mineId;
        /// <summary>
        /// isSelf is an int, not a bool, so any integer passes through unchanged; nothing in this
        /// class limits it to 0 or 1.
        /// </summary>
        private int _isSelf;
        /// <summary>
        /// The coordinates are plain varints, not zigzag. For example, posX = -1 encodes as a
        /// one-byte key plus a ten-byte varint, 11 bytes in all, while posX = 5 takes 2 bytes.
        /// </summary>
        private int _posX;
        private int _posY;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mineId
        {
            get { return _mineId; }
            set { _mineId = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"isSelf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isSelf
        {
            get { return _isSelf; }
            set { _isSelf = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int posY
        {
            get { return _posY; }
            set { _posY = value; }
        }
        #region IExtensible

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// A single required field 1 holding a long. For example, mineId = 300 encodes as key byte 0x08
    /// followed by the varint bytes 0xAC 0x02, three bytes for the whole message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_RequestMining")]
    public class GM_RequestMining : global::ProtoBuf.IExtensible
    {
        public GM_RequestMining() {}

        private long _mineId;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mineId
        {
            get { return _mineId; }
            set { _mineId = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// The field layout matches GM_RequestMining exactly: one long under field 1. The bytes of one
    /// message therefore decode cleanly as the other, and only the contract chosen by the reader
    /// tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MineDisapear")]
    public class GM_MineDisapear : global::ProtoBuf.IExtensible
    {
        public GM_MineDisapear() {}

        private long _mineId;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mineId
        {
            get { return _mineId; }
            set { _mineId = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }
     ///<summary>神秘商店商品信息
	 /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MysteryShopObjInfo")]
    public class GM_MysteryShopObjInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same parameterless construction as the other contracts; protobuf-net uses it when it
        /// reads each list entry of GM_MysteryShopInfo_Return.
        /// </summary>
        public GM_MysteryShopObjInfo() {}

        /// <summary>
        /// There are seven int fields, numbered 1 to 7 in declaration order. GM_NewGangStoreObjInfo
        /// uses the same numbers, names and types, so item bytes encoded from one shop class decode
        /// into the other field for field.
        /// </summary>
        private int _m_objpos;
        private int _m_objid;
        /// <summary>
        /// m_objbuy is a plain int, with no range or flag check in this class.
        /// </summary>
        private int _m_objbuy;
        private int _m_objectid;
        private int _m_objectnum;
        /// <summary>
        /// The price and the cost id are independent ints; nothing here ties the price to the cost
        /// id or requires it to be positive.
        /// </summary>
        private int _m_price;
        private int _m_costid;
         /// <summary>
         /// The extension store holds any fields beyond 1 to 7 that a newer sender adds, so
         /// resending an item keeps them.
         /// </summary>
         private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_objpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objpos
        {
            get { return _m_objpos; }
            set { _m_objpos = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objid
        {
            get { return _m_objid; }
            set { _m_objid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_objbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objbuy
        {
            get { return _m_objbuy; }
            set { _m_objbuy = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"m_objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objectid
        {
            get { return _m_objectid; }
            set { _m_objectid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"m_objectnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objectnum
        {
            get { return _m_objectnum; }
            set { _m_objectnum = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"m_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_price
        {
            get { return _m_price; }
            set { _m_price = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"m_costid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_costid
        {
            get { return _m_costid; }
            set { _m_costid = value; }
        }
        #region IExtensible

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// A shop snapshot made of three required ints under fields 1 to 3 and the item list as
    /// repeated field 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MysteryShopInfo_Return")]
    public class GM_MysteryShopInfo_Return : global::ProtoBuf.IExtensible
    {
        public GM_MysteryShopInfo_Return() {}

        private int _m_leftcount;
        private int _m_lefttime;
        /// <summary>
        /// m_count is a separate field 3. It is not derived from m_MysteryShopObjInfo.Count and
        /// nothing here keeps the two equal; they are set independently.
        /// </summary>
        private int _m_count;
        /// <summary>
        /// The list is readonly and never null. Deserialization appends to this instance, so
        /// reading twice into the same object would add the items twice.
        /// </summary>
        private readonly List<GM_MysteryShopObjInfo> _m_MysteryShopObjInfo = new List<GM_MysteryShopObjInfo>();
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_leftcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_leftcount
        {
            get { return _m_leftcount; }
            set { _m_leftcount = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_lefttime
        {
            get { return _m_lefttime; }
            set { _m_lefttime = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_count
        {
            get { return _m_count; }
            set { _m_count = value; }
        }
        /// <summary>
        /// This property has no setter and no IsRequired. An empty list sends no field 4 at all,
        /// and the receiver gets an empty list back, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"m_MysteryShopObjInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_MysteryShopObjInfo> m_MysteryShopObjInfo
        {
            get { return _m_MysteryShopObjInfo; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Carries only an int result code under field 1; this class gives no meaning to its values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MysteryShopRe_Return")]
    public class GM_MysteryShopRe_Return : global::ProtoBuf.IExtensible
    {
        public GM_MysteryShopRe_Return() {}

        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// The names m_ObjPos and m_ObjId differ only in letter case from m_objpos and m_objid in the
    /// item info, and both use numbers 1 and 2. The wire uses only the numbers, so the case
    /// difference affects code and schema names only.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MysteryShopBuy_Request")]
    public class GM_MysteryShopBuy_Request : global::ProtoBuf.IExtensible
    {
        public GM_MysteryShopBuy_Request() {}

        private int _m_ObjPos;
        private int _m_ObjId;
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_ObjPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ObjPos
        {
            get { return _m_ObjPos; }
            set { _m_ObjPos = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ObjId
        {
            get { return _m_ObjId; }
            set { _m_ObjId = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Result-only reply, with the same shape as GM_MysteryShopRe_Return: one required int under
    /// field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_MysteryShopBuy_Return")]
    public class GM_MysteryShopBuy_Return : global::ProtoBuf.IExtensible
    {
        public GM_MysteryShopBuy_Return() {}

        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

	 ///<summary>帮派商店商品信息
	 /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewGangStoreObjInfo")]
    public class GM_NewGangStoreObjInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor used by protobuf-net for each entry of
        /// GM_NewGangStoreInfo_Return.m_ObjInfo.
        /// </summary>
        public GM_NewGangStoreObjInfo() {}

        /// <summary>
        /// The field numbers, names and types repeat GM_MysteryShopObjInfo one for one. A change to
        /// one class's layout is not mirrored in the other, so the two shop flows would then stop
        /// decoding alike.
        /// </summary>
        private int _m_objpos;
        private int _m_objid;
        private int _m_objbuy;
        private int _m_objectid;
        private int _m_objectnum;
        private int _m_price;
        private int _m_costid;
         /// <summary>
         /// The extension store keeps undeclared fields of an item across a read and a rewrite.
         /// </summary>
         private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_objpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objpos
        {
            get { return _m_objpos; }
            set { _m_objpos = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objid
        {
            get { return _m_objid; }
            set { _m_objid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_objbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objbuy
        {
            get { return _m_objbuy; }
            set { _m_objbuy = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"m_objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objectid
        {
            get { return _m_objectid; }
            set { _m_objectid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"m_objectnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objectnum
        {
            get { return _m_objectnum; }
            set { _m_objectnum = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"m_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_price
        {
            get { return _m_price; }
            set { _m_price = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"m_costid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_costid
        {
            get { return _m_costid; }
            set { _m_costid = value; }
        }
        #region IExtensible

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// The layout matches GM_MysteryShopInfo_Return, except that field 1 is m_CostDiamond rather
    /// than m_leftcount. Both are int varints under number 1, so a reader using the wrong class
    /// would take one value as the other without any error.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewGangStoreInfo_Return")]
    public class GM_NewGangStoreInfo_Return : global::ProtoBuf.IExtensible
    {
        public GM_NewGangStoreInfo_Return() {}

        private int _m_CostDiamond;
        private int _m_lefttime;
        /// <summary>
        /// m_count is sent on its own under field 3 and is not computed from m_ObjInfo.Count.
        /// </summary>
        private int _m_count;
        /// <summary>
        /// The list is created once and exposed without a setter. Both readers and callers fill it
        /// through Add, and a freshly built instance starts empty rather than null.
        /// </summary>
        private readonly List<GM_NewGangStoreObjInfo> _m_ObjInfo = new List<GM_NewGangStoreObjInfo>();
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_CostDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_CostDiamond
        {
            get { return _m_CostDiamond; }
            set { _m_CostDiamond = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_lefttime
        {
            get { return _m_lefttime; }
            set { _m_lefttime = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_count
        {
            get { return _m_count; }
            set { _m_count = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"m_ObjInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_NewGangStoreObjInfo> m_ObjInfo
        {
            get { return _m_ObjInfo; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Result-only reply carrying one required int under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewGangStoreRe_Return")]
    public class GM_NewGangStoreRe_Return : global::ProtoBuf.IExtensible
    {
        public GM_NewGangStoreRe_Return() {}

        private int _m_Result;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// A buy request built from the same two identifiers, position and id, that the listing gives
    /// for each item.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewGangStoreBuy_Request")]
    public class GM_NewGangStoreBuy_Request : global::ProtoBuf.IExtensible
    {
        public GM_NewGangStoreBuy_Request() {}

        private int _m_ObjPos;
        private int _m_ObjId;
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_ObjPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ObjPos
        {
            get { return _m_ObjPos; }
            set { _m_ObjPos = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_ObjId
        {
            get { return _m_ObjId; }
            set { _m_ObjId = value; }
        }
		#region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Unlike the mystery shop buy reply, this one echoes the bought slot after the result. Here
    /// m_objpos, m_objid and m_objbuy sit at numbers 2 to 4, not at 1 to 3 as in
    /// GM_NewGangStoreObjInfo, so the values must be copied by property; item bytes cannot be
    /// reused.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewGangStoreBuy_Return")]
    public class GM_NewGangStoreBuy_Return : global::ProtoBuf.IExtensible
    {
        public GM_NewGangStoreBuy_Return() {}

        private int _m_Result;

        /// <summary>
        /// These three mirror the item-info fields of the same names but take shifted field
        /// numbers, because m_Result occupies number 1.
        /// </summary>
        private int _m_objpos;
        private int _m_objid;
        private int _m_objbuy;
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"m_objpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objpos
        {
            get { return _m_objpos; }
            set { _m_objpos = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objid
        {
            get { return _m_objid; }
            set { _m_objid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"m_objbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_objbuy
        {
            get { return _m_objbuy; }
            set { _m_objbuy = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Pairs a change kind with an optional pet snapshot. changetype is required, and petinfo may
    /// be absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewPetInfoChange")]
    public class GM_NewPetInfoChange : global::ProtoBuf.IExtensible
    {
        public GM_NewPetInfoChange() {}
        
        private int _changetype;
        /// <summary>
        /// Starts null. With IsRequired = false and DefaultValue(null), protobuf-net leaves field 2
        /// out entirely while it is null, so a change message may carry only changetype and readers
        /// have to null-check petinfo.
        /// </summary>
        private GM_NewPetInfo _petinfo = null;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"changetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int changetype
        {
            get { return _changetype; }
            set { _changetype = value; }
        }
        /// <summary>
        /// When present, the nested GM_NewPetInfo is written as a length-delimited sub-message
        /// under field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"petinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GM_NewPetInfo petinfo
        {
            get { return _petinfo; }
            set { _petinfo = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// Fifteen required fields numbered 1 to 15. Each of these numbers fits a one-byte key, for
    /// example field 15 as a varint gives (15 &lt;&lt; 3) | 0 = 120 = 0x78, whereas a field 16 key
    /// would be 128 and need two bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewPetInfo")]
    public class GM_NewPetInfo : global::ProtoBuf.IExtensible
    {
        public GM_NewPetInfo() {}
        
        /// <summary>
        /// gmid is the only 64-bit field. GM_NewPetFight carries the same long under field 3
        /// instead of field 1.
        /// </summary>
        private long _gmid;
        private int _petid;
        private int _level;
        /// <summary>
        /// name is required but, like the other strings here, starts null on a new instance.
        /// </summary>
        private string _name;
        private int _curexp;
        private int _advance;
        private int _isfight;
        private int _feedlv;
        /// <summary>
        /// Another plain int count; nothing here bounds it or ties it to level or advance.
        /// </summary>
        private int _commdebrisnum;
        /// <summary>
        /// The six feed counters are separate fields 10 to 15 rather than a repeated list, so
        /// adding a seventh means adding a new field number.
        /// </summary>
        private int _one_feed;
        private int _two_feed;
        private int _thr_feed;
        private int _fou_feed;
        private int _five_feed;
        private int _six_feed;
        /// <summary>
        /// Keeps any fields above 15 that this class does not declare, so they survive when a pet
        /// record is forwarded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"petid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int petid
        {
            get { return _petid; }
            set { _petid = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"curexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curexp
        {
            get { return _curexp; }
            set { _curexp = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"advance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int advance
        {
            get { return _advance; }
            set { _advance = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"isfight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isfight
        {
            get { return _isfight; }
            set { _isfight = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"feedlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int feedlv
        {
            get { return _feedlv; }
            set { _feedlv = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"commdebrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int commdebrisnum
        {
            get { return _commdebrisnum; }
            set { _commdebrisnum = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"one_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int one_feed
        {
            get { return _one_feed; }
            set { _one_feed = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"two_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int two_feed
        {
            get { return _two_feed; }
            set { _two_feed = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"thr_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int thr_feed
        {
            get { return _thr_feed; }
            set { _thr_feed = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, Name=@"fou_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fou_feed
        {
            get { return _fou_feed; }
            set { _fou_feed = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = true, Name=@"five_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int five_feed
        {
            get { return _five_feed; }
            set { _five_feed = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = true, Name=@"six_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int six_feed
        {
            get { return _six_feed; }
            set { _six_feed = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// A pet list made of a required count and repeated GM_NewPetInfo entries under field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewPetInfoList")]
    public class GM_NewPetInfoList : global::ProtoBuf.IExtensible
    {
        public GM_NewPetInfoList() {}
        
        /// <summary>
        /// count is its own field 1 and is not derived from pet.Count; the two are set
        /// independently.
        /// </summary>
        private int _count;
        /// <summary>
        /// A readonly, never-null list that protobuf-net appends to while reading. An empty list
        /// writes no field 2.
        /// </summary>
        private readonly List<GM_NewPetInfo> _pet = new List<GM_NewPetInfo>();
		private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_NewPetInfo> pet
        {
            get { return _pet; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// A request of three required fields: two ints and a long pet id. Here gmid is field 3, while
    /// in GM_NewPetInfo it is field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewPetFight")]
    public class GM_NewPetFight : global::ProtoBuf.IExtensible
    {
        public GM_NewPetFight() {}
        
        private int _type;
        private int _team;
        private long _gmid;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int team
        {
            get { return _team; }
            set { _team = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gmid
        {
            get { return _gmid; }
            set { _gmid = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }

    /// <summary>
    /// The reply carries the result first and type second. This is the reverse of the request,
    /// where type is field 1, so matching a reply to its request by type means reading field 2
    /// here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GM_NewPetFightReturn")]
    public class GM_NewPetFightReturn : global::ProtoBuf.IExtensible
    {
        public GM_NewPetFightReturn() {}
        
        private int _result;
        private int _type;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion
    }


}
