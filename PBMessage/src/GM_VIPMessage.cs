/*
 * Defines six protobuf-net message contracts that only hold values for serialization.
 * GM_VIPVendorOpen aggregates two repeated lists, one of GM_VIPVendorRecord and one of
 * GM_VIPObject, and writes each element as an embedded message; the other classes are flat.
 * Several classes declare members in a different order from their tag numbers: GM_VIP lists tags 7
 * and 8 first, and GM_VIPVendorResult puts tag 2 before tag 1. Readers match values by tag, so
 * source order does not matter but the numbers do. Each class keeps an extension store, so unknown
 * tags read from a newer encoder are carried along when the object is written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace PBMessage
{
     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_VIP")]
     public class GM_VIP : global::ProtoBuf.IExtensible
     {

         /// <summary>
         /// A bool in Default format goes out as a varint 0 or 1. Because tag 7 is required, it is
         /// always present, behind key byte 0x38 (7 shifted left by 3).
         /// </summary>
         private bool _isvip;
         /// <summary>
         /// Optional tag 8. A false value is skipped on write, and a reader that sees no tag 8
         /// leaves this false.
         /// </summary>
         private bool _isexpired = default(bool);

         /// <summary>
         /// A uint in TwosComplement format is a plain unsigned varint of 1 to 5 bytes; for
         /// example, 300 encodes as 0xAC 0x02.
         /// </summary>
         private uint _playerid;
         private uint _vipexp;
         private uint _viplv;
         /// <summary>
         /// Optional unsigned fields 4, 5 and 6 each default to 0 and are left off the wire while
         /// they are 0.
         /// </summary>
         private uint _onedaycharge = default(uint);
         private uint _onedaygrow = default(uint);
         private uint _viplifetime = default(uint);
         /// <summary>
         /// Tag 9 still fits in a single key byte, 0x48, because keys for tags 1 through 15 take
         /// one byte. Choosing a tag of 16 or more would add a byte.
         /// </summary>
         private bool _isupgrade = default(bool);
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_VIP()
         {
         }

         /// <summary>
         /// Declared first but numbered 7. Moving this property in the source changes nothing on
         /// the wire; changing the number does.
         /// </summary>
         [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"isvip", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public bool isvip
         {
           get { return _isvip; }
           set { _isvip = value; }
         }

         [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"isexpired", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(default(bool))]
         public bool isexpired
         {
           get { return _isexpired; }
           set { _isexpired = value; }
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public uint playerid
         {
           get { return _playerid; }
           set { _playerid = value; }
         }

         [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public uint vipexp
         {
           get { return _vipexp; }
           set { _vipexp = value; }
         }

         [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public uint viplv
         {
           get { return _viplv; }
           set { _viplv = value; }
         }

         [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"onedaycharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(uint))]
         public uint onedaycharge
         {
           get { return _onedaycharge; }
           set { _onedaycharge = value; }
         }

         [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"onedaygrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(uint))]
         public uint onedaygrow
         {
           get { return _onedaygrow; }
           set { _onedaygrow = value; }
         }
         [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"viplifetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(uint))]
         public uint viplifetime
         {
           get { return _viplifetime; }
           set { _viplifetime = value; }
         }

         [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"isupgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(default(bool))]
         public bool isupgrade
         {
           get { return _isupgrade; }
           set { _isupgrade = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }

     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_VIPVendorOpen")]
     public class GM_VIPVendorOpen : global::ProtoBuf.IExtensible
     {

         /// <summary>
         /// A required int under tag 3. Any integer passes through unchanged, and nothing here
         /// restricts the value to 0 or 1.
         /// </summary>
         private int _isVIP;
         private uint _coin;
         /// <summary>
         /// Independent of _record.Count. A message could claim five records and carry three, and
         /// nothing in this class would notice.
         /// </summary>
         private uint _record_count;
         /// <summary>
         /// Created up front and exposed through a getter only. Deserialization adds to this
         /// instance, so reading into a reused object appends to the records already there.
         /// </summary>
         private readonly global::System.Collections.Generic.List<GM_VIPVendorRecord> _record = new global::System.Collections.Generic.List<GM_VIPVendorRecord>();
         private readonly global::System.Collections.Generic.List<GM_VIPObject> _object = new global::System.Collections.Generic.List<GM_VIPObject>();
         /// <summary>
         /// Optional under tag 6 and written only when nonzero.
         /// </summary>
         private int _m_freeDraw = default(int);
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_VIPVendorOpen()
         {
         }

         [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isVIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int isVIP
         {
           get { return _isVIP; }
           set { _isVIP = value; }
         }

         [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public uint coin
         {
           get { return _coin; }
           set { _coin = value; }
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"record_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public uint record_count
         {
           get { return _record_count; }
           set { _record_count = value; }
         }

         [global::ProtoBuf.ProtoMember(2, Name = @"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public global::System.Collections.Generic.List<GM_VIPVendorRecord> record
         {
           get { return _record; }
         }

         [global::ProtoBuf.ProtoMember(5, Name = @"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public global::System.Collections.Generic.List<GM_VIPObject> @object
         {
           get { return _object; }
         }

         [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_freeDraw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int m_freeDraw
         {
           get { return _m_freeDraw; }
           set { _m_freeDraw = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }

     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_VIPVendorRecord")]
     public class GM_VIPVendorRecord : global::ProtoBuf.IExtensible
     {

         private int _getobjectid;
         /// <summary>
         /// Written as length-prefixed UTF-8 under tag 2. A three-character ASCII value costs one
         /// key byte, one length byte and three data bytes. The text is never parsed here; it stays
         /// a plain string.
         /// </summary>
         private string _gettime;
         /// <summary>
         /// Optional under tag 3. An absent value reads back as this initializer's 0.
         /// </summary>
         private int _count = default(int);
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_VIPVendorRecord()
         {
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"getobjectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int getobjectid
         {
           get { return _getobjectid; }
           set { _getobjectid = value; }
         }

         [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"gettime", DataFormat = global::ProtoBuf.DataFormat.Default)]
         public string gettime
         {
           get { return _gettime; }
           set { _gettime = value; }
         }

         [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int count
         {
           get { return _count; }
           set { _count = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }


     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_VIPObject")]
     public class GM_VIPObject : global::ProtoBuf.IExtensible
     {

         private int _objectid;
         /// <summary>
         /// Optional under tag 2 and omitted while 0, so a reader sees 0 whether or not the sender
         /// set it.
         /// </summary>
         private int _count = default(int);
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_VIPObject()
         {
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int objectid
         {
           get { return _objectid; }
           set { _objectid = value; }
         }

         [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int count
         {
           get { return _count; }
           set { _count = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }


     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_UseVIPVendor")]
     public class GM_UseVIPVendor : global::ProtoBuf.IExtensible
     {

         /// <summary>
         /// The only field, required, so even 0 is sent as 0x08 0x00.
         /// </summary>
         private int _multiple;
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_UseVIPVendor()
         {
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int multiple
         {
           get { return _multiple; }
           set { _multiple = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }


     [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_VIPVendorResult")]
     public class GM_VIPVendorResult : global::ProtoBuf.IExtensible
     {

         /// <summary>
         /// Declared before _objectid but numbered 2. Readers locate it by tag, not by its position
         /// in the stream.
         /// </summary>
         private int _result;
         private int _objectid;
         /// <summary>
         /// The initializer only sets the starting value. Because the property is marked required
         /// under tag 3, it is still written when it is 0, unlike the two optional fields after it.
         /// </summary>
         private int _count = default(int);
         /// <summary>
         /// Optional tags 4 and 5 both default to 0 and are written only when nonzero.
         /// </summary>
         private int _multiple = default(int);
         private int _costtype = default(int);
         private global::ProtoBuf.IExtension extensionObject;
     
         public GM_VIPVendorResult()
         {
         }

         [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int result
         {
           get { return _result; }
           set { _result = value; }
         }

         [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int objectid
         {
           get { return _objectid; }
           set { _objectid = value; }
         }

         [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         public int count
         {
           get { return _count; }
           set { _count = value; }
         }

         [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int multiple
         {
           get { return _multiple; }
           set { _multiple = value; }
         }

         [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"costtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int costtype
         {
           get { return _costtype; }
           set { _costtype = value; }
         }
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
         { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }
}
