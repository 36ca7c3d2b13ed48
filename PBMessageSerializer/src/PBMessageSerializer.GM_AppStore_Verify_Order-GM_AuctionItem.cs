/*
 * Converts a set of PBMessage request and reply types to and from the protocol buffer wire format
 * through static Read and Write overloads on the PBMessageSerializer type model, one overload per
 * message type, chosen by parameter type. Each Write checks the object's exact runtime type, emits
 * the known fields in ascending field number through ProtoWriter, and then appends any extension
 * data the object carries. Each Read walks field headers from a ProtoReader until none remain,
 * creates the target object the first time it needs one, routes unknown field numbers into
 * extension data, and always returns a non-null object. Where a Write and a Read serve the same
 * type, they must agree on every field number and wire type, or values land in the wrong member or
 * cannot be decoded.
 */
#pragma warning disable 1591, 0612, 3021
using pb = global::ProtoBuf;

using scg = global::System.Collections.Generic;
using PBMessage;
  public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills the given instance in place, or a new object when instance is null, from the reader's
    /// current message. Fields may arrive in any order, and a field number that appears twice keeps
    /// its last value because each case simply assigns.
    /// </summary>
    private static global::PBMessage.GM_AppStore_Verify_Order Read(global::PBMessage.GM_AppStore_Verify_Order instance, global::ProtoBuf.ProtoReader source) {
      int num;
      // ReadFieldHeader returns the next field number and a value of zero or less once no fields
      // remain, which ends the loop. Each case must consume its value with the matching read call
      // so the reader stays positioned on the next header.
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          // Field numbers without a case are not dropped. AppendExtensionData reads the value and
          // stores it on the object, so it can be written out again by a writer that appends
          // extension data.
          default:
            // Creation waits until a field is actually seen so that a caller-supplied instance is
            // filled in place. The same null check is repeated in every case because any field may
            // be the first one read.
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              // NoteObject registers the newly built object with the reader, immediately after
              // construction and before any field value is stored on it.
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            // A null string from the reader leaves the current transaction_id untouched instead of
            // overwriting it with null.
            if (_x != null)
              instance.transaction_id = _x;
            break;
           }
          case 2: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // platform is decoded as a plain varint int32. A negative value arrives as the
            // ten-byte sign-extended form and comes back as the same negative number.
            _x = source.ReadInt32();
            instance.platform = _x;
            break;
           }
          case 3: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            if (_x != null)
              instance.channel = _x;
            break;
           }
          case 4: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.appid = _x;
            break;
           }
          case 5: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            if (_x != null)
              instance.buffer = _x;
            break;
           }
          case 6: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.roleid = _x;
            break;
           }
          case 7: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.serverid = _x;
            break;
           }
          case 8: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.accountid = _x;
            break;
           }
        }
      }
      // instance is still null here only when the caller passed null and the message held no
      // fields, for example an empty message. A default object is created so that callers never
      // receive null.
      if (instance == null) {
        instance = new global::PBMessage.GM_AppStore_Verify_Order {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Serialises the verify-order reply as fields 1 to 7. Most fields are skipped when they hold
    /// their default value, so a reader never sees them and keeps whatever its object already
    /// holds.
    /// </summary>
    private static void Write(global::PBMessage.GM_AppStore_Verify_Order_Return instance, global::ProtoBuf.ProtoWriter dest) {
      // Only the exact declared type is accepted. A subclass instance goes to
      // ThrowUnexpectedSubtype because this routine writes only the fields of the declared type.
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AppStore_Verify_Order_Return))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AppStore_Verify_Order_Return), ((object)instance).GetType());
      {
        string _x = instance.transaction_id;
        // An empty transaction_id is treated like null and is not written. When it is written, the
        // header for field 1 with the length-delimited String wire type is the byte (1 << 3) | 2 =
        // 0x0A.
        if (_x != null && _x != "") {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(_x, dest);
        }
      }
      {
        // m_result is written even when it is zero, so the reply always carries field 2. Its
        // header byte is (2 << 3) | 0 = 0x10, and a result of 3 then follows as the single byte
        // 0x03.
        int _x = instance.m_result;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.roleid;
        // roleid is omitted only when it is exactly zero. A negative id is still written, and it
        // takes ten varint bytes.
        if (_x != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
        }
      }
      {
        // quantity is unsigned and uses WriteUInt32. For example, 300 becomes the two varint bytes
        // 0xAC 0x02, and 0 is not written at all.
        uint _x = instance.quantity;
        if (_x != default(uint)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteUInt32(_x, dest);
        }
      }
      {
        uint _x = instance.gold;
        if (_x != default(uint)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteUInt32(_x, dest);
        }
      }
      {
        string _x = instance.productid;
        if (_x != null && _x != "") {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(_x, dest);
        }
      }
      {
        // purchase_date travels as a string rather than a number. Like productid, it is dropped
        // when it is null or empty.
        string _x = instance.purchase_date;
        if (_x != null && _x != "") {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(_x, dest);
        }
      }
      // Extension data is appended after all known fields, so unknown fields captured by an
      // earlier Read are emitted again after field 7.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the writer above field for field: numbers 1 to 7 map to the same members and wire
    /// types, so non-default values read back unchanged. Fields the writer skipped leave the
    /// object's current values in place.
    /// </summary>
    private static global::PBMessage.GM_AppStore_Verify_Order_Return Read(global::PBMessage.GM_AppStore_Verify_Order_Return instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            if (_x != null)
              instance.transaction_id = _x;
            break;
           }
          case 2: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // m_result is stored whatever its value, including zero, which matches the writer that
            // always emits field 2.
            _x = source.ReadInt32();
            instance.m_result = _x;
            break;
           }
          case 3: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.roleid = _x;
            break;
           }
          case 4: {
            uint _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // quantity and gold are read with ReadUInt32 to match the unsigned writer, so a value
            // above int.MaxValue, such as 3000000000, comes back intact.
            _x = source.ReadUInt32();
            instance.quantity = _x;
            break;
           }
          case 5: {
            uint _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadUInt32();
            instance.gold = _x;
            break;
           }
          case 6: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            if (_x != null)
              instance.productid = _x;
            break;
           }
          case 7: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadString();
            if (_x != null)
              instance.purchase_date = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AppStore_Verify_Order_Return {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes saler and gmid unconditionally, so zero values still appear on the wire. count is
    /// written only when it is non-zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionBuy instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionBuy))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionBuy), ((object)instance).GetType());
      {
        int _x = instance.saler;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        // gmid is a 64-bit value written as a varint. A small positive id such as 1 takes one
        // byte, while any negative value takes ten.
        long _x = instance.gmid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(_x, dest);
      }
      {
        int _x = instance.count;
        if (_x != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the three buy-request fields. gmid in field 2 uses ReadInt64 to match the 64-bit
    /// writer, so values beyond the int range are kept.
    /// </summary>
    private static global::PBMessage.GM_AuctionBuy Read(global::PBMessage.GM_AuctionBuy instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuy {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuy {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The writer above always emits field 1. An input that lacks it still decodes and
            // simply leaves saler at its current value.
            _x = source.ReadInt32();
            instance.saler = _x;
            break;
           }
          case 2: {
            long _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuy {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt64();
            instance.gmid = _x;
            break;
           }
          case 3: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuy {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.count = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionBuy {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// gmid, count and result are always written. inpackage is written only when it is true, as the
    /// varint 1 after header byte 0x20, so false is conveyed by the field being absent.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionBuyResult instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionBuyResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionBuyResult), ((object)instance).GetType());
      {
        long _x = instance.gmid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(_x, dest);
      }
      {
        int _x = instance.count;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.result;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        bool _x = instance.inpackage;
        if (_x != default(bool)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteBoolean(_x, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the buy-result fields 1 to 4 into the lazily created or supplied object.
    /// </summary>
    private static global::PBMessage.GM_AuctionBuyResult Read(global::PBMessage.GM_AuctionBuyResult instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuyResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            long _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuyResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt64();
            instance.gmid = _x;
            break;
           }
          case 2: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuyResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.count = _x;
            break;
           }
          case 3: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuyResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.result = _x;
            break;
           }
          // Because the writer omits a false inpackage, a missing field 4 leaves the value the
          // object already holds. A caller-supplied instance whose inpackage is true therefore
          // stays true after reading such a message.
          case 4: {
            bool _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionBuyResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadBoolean();
            instance.inpackage = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionBuyResult {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// The cancel-sale request carries only gmid in field 1. It is always written, so a zero id is
    /// still sent explicitly as the bytes 0x08 0x00.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionCancelSale instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionCancelSale))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionCancelSale), ((object)instance).GetType());
      {
        long _x = instance.gmid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(_x, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the single gmid field. Any other field number is kept as extension data rather than
    /// rejected.
    /// </summary>
    private static global::PBMessage.GM_AuctionCancelSale Read(global::PBMessage.GM_AuctionCancelSale instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionCancelSale {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            long _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionCancelSale {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt64();
            instance.gmid = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionCancelSale {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Both gmid and result are written unconditionally, so a reply whose result is zero still has
    /// field 2 on the wire.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionCancelSaleResult instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionCancelSaleResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionCancelSaleResult), ((object)instance).GetType());
      {
        long _x = instance.gmid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(_x, dest);
      }
      {
        int _x = instance.result;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes gmid as a 64-bit varint and result as a 32-bit one, matching the wire types of the
    /// writer above.
    /// </summary>
    private static global::PBMessage.GM_AuctionCancelSaleResult Read(global::PBMessage.GM_AuctionCancelSaleResult instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionCancelSaleResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            long _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionCancelSaleResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt64();
            instance.gmid = _x;
            break;
           }
          case 2: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionCancelSaleResult {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.result = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionCancelSaleResult {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// roleid goes out as field 1 even when it is zero, so this message is never empty on the wire
    /// apart from the case of extension data alone.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionExit instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionExit))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionExit), ((object)instance).GetType());
      {
        int _x = instance.roleid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the single roleid field. A message without it returns an object whose roleid is
    /// unchanged from construction or from the supplied instance.
    /// </summary>
    private static global::PBMessage.GM_AuctionExit Read(global::PBMessage.GM_AuctionExit instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionExit {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionExit {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.roleid = _x;
            break;
           }
        }
      }
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionExit {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

    /// <summary>
    /// Writes fields 1 to 9 on every call and fields 10 and 11 only when they are non-zero. gmid is
    /// the only 64-bit field, and rolename is the only string.
    /// </summary>
    private static void Write(global::PBMessage.GM_AuctionItem instance, global::ProtoBuf.ProtoWriter dest) {
      if (((object)instance).GetType() != typeof(global::PBMessage.GM_AuctionItem))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionItem), ((object)instance).GetType());
      {
        long _x = instance.gmid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(_x, dest);
      }
      {
        int _x = instance.type;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.roleid;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        string _x = instance.rolename;
        // Unlike the other string fields written above, only null is skipped here, not the empty
        // string. An empty name is therefore sent as field 4 with length zero, the two bytes 0x22
        // 0x00.
        if (_x != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(_x, dest);
        }
      }
      {
        int _x = instance.kind;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.profession;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.usedlevel;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.cost;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.count;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
      }
      {
        int _x = instance.indate;
        // indate and seal are omitted when zero, unlike the nine fields before them. The header
        // for field 10 is (10 << 3) | 0 = 0x50, and the header for field 11 is 0x58.
        if (_x != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
        }
      }
      {
        int _x = instance.seal;
        if (_x != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(_x, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads all eleven auction-item fields with the same numbers and wire types as the writer
    /// above. The object is created on the first field seen, or at the end if no field is seen.
    /// </summary>
    private static global::PBMessage.GM_AuctionItem Read(global::PBMessage.GM_AuctionItem instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default:
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
            break;
          case 1: {
            long _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt64();
            instance.gmid = _x;
            break;
           }
          case 2: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.type = _x;
            break;
           }
          case 3: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.roleid = _x;
            break;
           }
          case 4: {
            string _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // An empty name written as field 4 reads back as an empty string and is assigned,
            // because only a null result is filtered out.
            _x = source.ReadString();
            if (_x != null)
              instance.rolename = _x;
            break;
           }
          case 5: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.kind = _x;
            break;
           }
          case 6: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.profession = _x;
            break;
           }
          case 7: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.usedlevel = _x;
            break;
           }
          case 8: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.cost = _x;
            break;
           }
          case 9: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.count = _x;
            break;
           }
          case 10: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.indate = _x;
            break;
           }
          case 11: {
            int _x;
            if (instance == null) {
              instance = new global::PBMessage.GM_AuctionItem {};
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            _x = source.ReadInt32();
            instance.seal = _x;
            break;
           }
        }
      }
      // Reached with instance still null only when the caller passed null and the message
      // contained no fields. The returned object then holds every member at its starting value.
      if (instance == null) {
        instance = new global::PBMessage.GM_AuctionItem {};
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }

  }

