/*
 * Defines five protobuf-net message contracts that only store values and hand them to the
 * serializer; none contains logic of its own. GM_TreasureBoxNewInfo carries a repeated list of
 * GM_TreasureBoxNewSubInfo, and GM_TreasureBoxGetObject carries a repeated list of
 * GM_TreasureBoxGetSubObject. Serializing either outer object writes each list element as an
 * embedded message under the list's tag. GM_TreasureBoxOpen stands on its own. The wire layout
 * comes from the ProtoMember tag numbers and data formats, not from member names or declaration
 * order. Renaming a property is harmless, but changing a tag or format breaks compatibility with
 * whatever encodes the other side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TreasureBoxNewSubInfo")]
    public class GM_TreasureBoxNewSubInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required fields like this one are written on every serialization, even when they hold 0.
        /// Tag 1 in varint format puts the key byte 0x08 before the value.
        /// </summary>
        private int _boxType;

        private int _costType;

        private int _costNumber;

        private int _numberType;

        /// <summary>
        /// FixedSize sends this as a 4-byte float under tag 5, so its size never depends on the
        /// value. The key byte is 0x2D: 5 shifted left by 3, plus wire type 5.
        /// </summary>
        private float _discount;

        /// <summary>
        /// Optional with DefaultValue 0. protobuf-net leaves it off the wire while it is 0, and a
        /// reader that finds no tag 6 keeps this initializer's 0, so "not sent" and "sent as zero"
        /// look the same.
        /// </summary>
        private int _openCount = default(int);

        /// <summary>
        /// Follows the same optional rule under tag 7. Under TwosComplement a negative value costs
        /// 10 bytes, because the varint carries the sign-extended 64-bit form.
        /// </summary>
        private int _leftTime = default(int);
        /// <summary>
        /// Holds any fields whose tags this class does not declare, so data from a newer schema
        /// survives a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    
        public GM_TreasureBoxNewSubInfo()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"boxType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int boxType
        {
          get { return _boxType; }
          set { _boxType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"costType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costType
        {
          get { return _costType; }
          set { _costType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"costNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costNumber
        {
          get { return _costNumber; }
          set { _costNumber = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"numberType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numberType
        {
          get { return _numberType; }
          set { _numberType = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"discount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float discount
        {
          get { return _discount; }
          set { _discount = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"openCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openCount
        {
          get { return _openCount; }
          set { _openCount = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftTime
        {
          get { return _leftTime; }
          set { _leftTime = value; }
        }
        /// <summary>
        /// Passes the field by ref so the library can create the extension store on first need when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TreasureBoxNewInfo")]
    public class GM_TreasureBoxNewInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Sent as its own required varint. Nothing in this class ties it to subBox.Count, so
        /// whoever fills the message must set both.
        /// </summary>
        private int _count;
        /// <summary>
        /// Read-only and created up front, so the getter-only property never returns null.
        /// Deserialization adds decoded elements to this list, so reading into an instance that
        /// already has items appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_TreasureBoxNewSubInfo> _subBox = new global::System.Collections.Generic.List<GM_TreasureBoxNewSubInfo>();
        private global::ProtoBuf.IExtension extensionObject;
    
        public GM_TreasureBoxNewInfo()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
          get { return _count; }
          set { _count = value; }
        }
        /// <summary>
        /// Each element goes out as a length-prefixed embedded message under tag 2, one entry per
        /// element, in list order. An empty list writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"subBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_TreasureBoxNewSubInfo> subBox
        {
          get { return _subBox; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TreasureBoxOpen")]
    public class GM_TreasureBoxOpen : global::ProtoBuf.IExtensible
    {
         /// <summary>
         /// Both fields are required varints, so even an all-zero request carries two key/value
         /// pairs: 0x08 0x00 for tag 1 and 0x10 0x00 for tag 2.
         /// </summary>
         private int _treasureBoxType;
         private int _numberType;
         private global::ProtoBuf.IExtension extensionObject;

        public GM_TreasureBoxOpen()
        {
        }
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"treasureBoxType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int treasureBoxType
        {
          get { return _treasureBoxType; }
          set { _treasureBoxType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"numberType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numberType
        {
          get { return _numberType; }
          set { _numberType = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TreasureBoxGetSubObject")]
    public class GM_TreasureBoxGetSubObject : global::ProtoBuf.IExtensible
    {

        private int _objectId;
        private int _objectLevel;
        /// <summary>
        /// Optional with default 0, so a reader gets 0 both when 0 was meant and when the field was
        /// left out.
        /// </summary>
        private int _number;
        private global::ProtoBuf.IExtension extensionObject;

        public GM_TreasureBoxGetSubObject()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectId
        {
          get { return _objectId; }
          set { _objectId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectLevel
        {
          get { return _objectLevel; }
          set { _objectLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
          get { return _number; }
          set { _number = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_TreasureBoxGetObject")]
    public class GM_TreasureBoxGetObject : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required, so it is always present; a value of 1 encodes as 0x08 0x01.
        /// </summary>
        private int _result;
        private int _leftTime = default(int);
        /// <summary>
        /// Optional under tag 3 and written only when nonzero, so readers cannot tell an explicit 0
        /// from an omitted value.
        /// </summary>
        private int _whetherFree = default(int);
        /// <summary>
        /// Decoded elements are added to this same instance in the order they appear on the wire,
        /// so list positions match wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GM_TreasureBoxGetSubObject> _subObject = new global::System.Collections.Generic.List<GM_TreasureBoxGetSubObject>();
        private global::ProtoBuf.IExtension extensionObject;
    
        public GM_TreasureBoxGetObject()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftTime
        {
          get { return _leftTime; }
          set { _leftTime = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"whetherFree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int whetherFree
        {
          get { return _whetherFree; }
          set { _whetherFree = value; }
        }

        [global::ProtoBuf.ProtoMember(4, Name = @"subObject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GM_TreasureBoxGetSubObject> subObject
        {
          get { return _subObject; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  
    
}
