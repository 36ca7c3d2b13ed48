/*
 * Converts several message types to and from the protocol buffers wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each type has one Write and one Read overload, and C# overload
 * resolution on the argument's static type picks the right one. Each Write checks the exact
 * runtime type, writes each field as a numbered header followed by its value, wraps nested
 * messages in StartSubItem/EndSubItem, and then writes any stored unknown fields. Each Read loops
 * over field headers until the current message ends, switches on the field number, and creates and
 * registers the target object when it is first needed. Nested and repeated messages recurse into
 * the matching Read, so each StartSubItem token must be closed by EndSubItem with that same token
 * before the outer loop continues.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Reads fields into obj, or into a new instance when obj is null, and returns the filled object.
  /// Field 1 is result, field 2 is the nested item, and any other number is kept as extension data.
  /// </summary>
  private static global::PBMessage.GM_QuickBuy_Price_Return Read(global::PBMessage.GM_QuickBuy_Price_Return obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns 0 once the current message or sub-item has no more bytes, which ends
    // the loop. Each case ends with continue, so the switch never falls through and the loop
    // fetches the next header.
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        // The object is created lazily inside each branch, so a caller can pass an existing
        // instance to merge into. NoteObject registers the new instance with the reader before any
        // field is assigned.
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Price_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // The value arrives as a varint. A later field-1 record in the same stream overwrites this
        // one, so the last occurrence wins.
        int __value = reader.ReadInt32();
        obj.result = __value;
        continue;
      }
      case 2: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Price_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // The current item is passed to the nested Read so that repeated field-2 records merge
        // into one object instead of replacing it.
        var __rhsValue = obj.item;
        // StartSubItem bounds the reader to the nested message's length. The nested Read's loop
        // therefore stops at the end of item rather than at the end of the outer message.
        var __token__rhsValue = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        var __newRhsValue = Read(__rhsValue, reader);
        // EndSubItem must get the token from the matching StartSubItem. It restores the outer
        // bound so the loop can go on reading this message's own fields.
        global::ProtoBuf.ProtoReader.EndSubItem(__token__rhsValue, reader);
        var __value = __newRhsValue;
        // When the nested Read yields null, the item already on obj is kept.
        if (__value != null) {
          obj.item = __value;
        }
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Price_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // An unknown field number is copied as raw bytes into obj's extension data. The matching
        // Write sends these bytes out again through AppendExtensionData, so such fields survive a
        // read and write round trip.
        reader.AppendExtensionData(obj);
        continue;
    }
    // A message with no fields never enters the loop body, so an empty instance is created here
    // and returned instead of null.
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QuickBuy_Price_Return();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Serializes the request as one varint field 1. For an objectid of 150 the bytes are 0x08 (field
  /// 1, varint) followed by 0x96 0x01.
  /// </summary>
  private static void Write(global::PBMessage.GM_QuickBuy_Request obj, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted. A subclass could carry fields this method does not write,
    // so it is rejected through ThrowUnexpectedSubtype.
    if (obj.GetType() != typeof(global::PBMessage.GM_QuickBuy_Request))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QuickBuy_Request), obj.GetType());
    int val = obj.objectid;
    // Field 1 is written even when the value is 0, giving the bytes 0x08 0x00. A negative int32 is
    // sign-extended to 64 bits and takes ten bytes on the wire.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    // Any unknown fields that Read captured earlier are appended after the known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirrors the Write above: field 1 fills objectid and every other number goes to extension data.
  /// </summary>
  private static global::PBMessage.GM_QuickBuy_Request Read(global::PBMessage.GM_QuickBuy_Request obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Request();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // If the stream repeats field 1, each record overwrites objectid, so only the last value
        // stays.
        int __value = reader.ReadInt32();
        obj.objectid = __value;
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Request();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    // When the stream holds no fields an empty request is returned, so this method does not return
    // null.
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QuickBuy_Request();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes result as field 1 and, when item is not null, writes item as a length-delimited field
  /// 2.
  /// </summary>
  private static void Write(global::PBMessage.GM_QuickBuy_Return obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QuickBuy_Return))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QuickBuy_Return), obj.GetType());
    int val = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    // A null item is left out entirely. Reading the bytes back then leaves item at whatever value
    // the target object already has.
    var __key__item = obj.item;
    if (__key__item != null)
    {
      // WireType.String marks a length-delimited record. For field 2 the header byte is 0x12, that
      // is (2 << 3) | 2.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      // StartSubItem and EndSubItem frame the nested bytes with their length prefix, so the two
      // calls must pair around exactly one nested Write.
      var __token__item = global::ProtoBuf.ProtoWriter.StartSubItem(__key__item, writer);
      Write(__key__item, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(__token__item, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Uses the same layout as the price reply Read above: field 1 goes into result, field 2 is
  /// merged into item, and other fields are kept as extension data.
  /// </summary>
  private static global::PBMessage.GM_QuickBuy_Return Read(global::PBMessage.GM_QuickBuy_Return obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.result = __value;
        continue;
      }
      case 2: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // Passing the existing item makes repeated field-2 records merge, which follows the
        // protocol buffers merge rule for embedded messages.
        var __rhsValue = obj.item;
        var __token__rhsValue = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        var __newRhsValue = Read(__rhsValue, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(__token__rhsValue, reader);
        var __value = __newRhsValue;
        if (__value != null) {
          obj.item = __value;
        }
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QuickBuy_Return();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QuickBuy_Return();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes the report list as repeated field 1, with one length-delimited record per element. A
  /// null list and an empty list both write no report records.
  /// </summary>
  private static void Write(global::PBMessage.GM_QunPiBattleReport obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QunPiBattleReport))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QunPiBattleReport), obj.GetType());
    var __key__report = obj.report;
    if (__key__report != null)
    {
      var __input__report = __key__report;
      // Elements are written in enumeration order, and each one gets its own field header, because
      // embedded messages use the unpacked repeated form.
      foreach (var __value in __input__report)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        var __token__report = global::ProtoBuf.ProtoWriter.StartSubItem(__value, writer);
        // Calls the single battle report Write, which in turn rejects subclasses of the element
        // type.
        Write(__value, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token__report, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Collects repeated field-1 records as single battle reports, each read through its own
  /// sub-item. All other fields go to extension data.
  /// </summary>
  private static global::PBMessage.GM_QunPiBattleReport Read(global::PBMessage.GM_QunPiBattleReport obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // The existing report list is used when there is one, so reading into a filled object
        // appends to it rather than clearing it.
        var __list = obj.report;
        if (__list == null)
        {
          __list = new global::System.Collections.Generic.List<global::PBMessage.GM_QunPiSingleBattleReport>();
        }
        // The current field number is saved so the do/while below can keep reading consecutive
        // records that carry the same number.
        int __fieldNumber = reader.FieldNumber;
        // The outer loop has already read the first element's header, so the body runs once before
        // TryReadFieldHeader is checked. TryReadFieldHeader takes the next header only when it
        // matches __fieldNumber and otherwise leaves it for the outer switch.
        do
        {
          var __tmp = __list;
          var __token__tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // Passing null makes each element a fresh instance rather than a merge into the previous
          // element.
          var __value = Read((global::PBMessage.GM_QunPiSingleBattleReport)null, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(__token__tmp, reader);
          // Elements are added in wire order. If field-1 records are interleaved with other
          // fields, the outer loop enters this case again and adds more elements.
          __tmp.Add(__value);
        } while (reader.TryReadFieldHeader(__fieldNumber));
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QunPiBattleReport();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes result as varint field 1, which is present even when it is 0.
  /// </summary>
  private static void Write(global::PBMessage.GM_QunPiRelive obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QunPiRelive))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QunPiRelive), obj.GetType());
    int val = obj.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Field 1 fills result and other numbers go to extension data. An empty stream still yields a
  /// new default instance.
  /// </summary>
  private static global::PBMessage.GM_QunPiRelive Read(global::PBMessage.GM_QunPiRelive obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiRelive();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.result = __value;
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiRelive();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QunPiRelive();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Follows the same repeated pattern as the battle report Write, with single result elements
  /// written as field-1 sub-items.
  /// </summary>
  private static void Write(global::PBMessage.GM_QunpiResult obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QunpiResult))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QunpiResult), obj.GetType());
    var __key__result = obj.result;
    if (__key__result != null)
    {
      var __input__result = __key__result;
      foreach (var __value in __input__result)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        var __token__result = global::ProtoBuf.ProtoWriter.StartSubItem(__value, writer);
        Write(__value, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token__result, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Builds the result list by the same do/while run over consecutive field-1 records that the
  /// battle report Read uses.
  /// </summary>
  private static global::PBMessage.GM_QunpiResult Read(global::PBMessage.GM_QunpiResult obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        var __list = obj.result;
        if (__list == null)
        {
          __list = new global::System.Collections.Generic.List<global::PBMessage.GM_QunpiSingleResult>();
        }
        int __fieldNumber = reader.FieldNumber;
        do
        {
          var __tmp = __list;
          var __token__tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // Each sub-item goes through the single result Read with null, so every element is a new
          // object.
          var __value = Read((global::PBMessage.GM_QunpiSingleResult)null, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(__token__tmp, reader);
          __tmp.Add(__value);
        } while (reader.TryReadFieldHeader(__fieldNumber));
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QunpiResult();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes roleID, roleName, killed and died as fields 1 to 4. The unsigned fields go through
  /// WriteUInt32, so no value takes more than five varint bytes.
  /// </summary>
  private static void Write(global::PBMessage.GM_QunPiSingleBattleReport obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QunPiSingleBattleReport))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QunPiSingleBattleReport), obj.GetType());
    uint val = obj.roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    var __key__roleName = obj.roleName;
    // roleName is written only when it is not null. An empty string is still written as field 2
    // with length 0, giving the bytes 0x12 0x00.
    if (__key__roleName != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(__key__roleName, writer);
    }
    // val is reused for each unsigned field, and killed and died are written even when they are 0.
    val = obj.killed;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.died;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fields 1, 3 and 4 are unsigned varints and field 2 is a string. A repeated field overwrites
  /// its earlier value.
  /// </summary>
  private static global::PBMessage.GM_QunPiSingleBattleReport Read(global::PBMessage.GM_QunPiSingleBattleReport obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.roleID = __value;
        continue;
      }
      case 2: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // Only a non-null string replaces roleName, so a null from ReadString leaves the previous
        // value in place.
        string __value = reader.ReadString();
        if (__value != null) {
          obj.roleName = __value;
        }
        continue;
      }
      case 3: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.killed = __value;
        continue;
      }
      case 4: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.died = __value;
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QunPiSingleBattleReport();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes up to ten fields numbered 1 to 5 and 7 to 11, with roleName skipped when null; number 6
  /// is not used. Any new field number here needs a matching case in the Read switch below.
  /// </summary>
  private static void Write(global::PBMessage.GM_QunpiSingleResult obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_QunpiSingleResult))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_QunpiSingleResult), obj.GetType());
    uint val = obj.roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    var __key__roleName = obj.roleName;
    if (__key__roleName != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(__key__roleName, writer);
    }
    val = obj.killed;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.died;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.proffessionID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    // The header byte for field 7 is 0x38, that is (7 << 3) | 0.
    val = obj.level;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.objid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.objcount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    val = obj.goldnum;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    // Fields 10 and 11 have the header bytes 0x50 and 0x58. Field numbers below 16 need only a
    // one-byte header.
    val = obj.usetime;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// The case list matches the Write above. A field 6 arriving on the wire has no case, so the
  /// default branch keeps it as extension data.
  /// </summary>
  private static global::PBMessage.GM_QunpiSingleResult Read(global::PBMessage.GM_QunpiSingleResult obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.roleID = __value;
        continue;
      }
      case 2: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        string __value = reader.ReadString();
        if (__value != null) {
          obj.roleName = __value;
        }
        continue;
      }
      case 3: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.killed = __value;
        continue;
      }
      case 4: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.died = __value;
        continue;
      }
      case 5: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.proffessionID = __value;
        continue;
      }
      case 7: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.level = __value;
        continue;
      }
      case 8: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.objid = __value;
        continue;
      }
      case 9: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.objcount = __value;
        continue;
      }
      case 10: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.goldnum = __value;
        continue;
      }
      case 11: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        uint __value = reader.ReadUInt32();
        obj.usetime = __value;
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_QunpiSingleResult();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_QunpiSingleResult();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes six int fields and an optional name. Every int field goes through WriteInt32, so a
  /// negative value such as an m_place of -1 costs ten bytes.
  /// </summary>
  private static void Write(global::PBMessage.GM_RankInfo obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_RankInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RankInfo), obj.GetType());
    int val = obj.m_roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    var __key__m_roleName = obj.m_roleName;
    if (__key__m_roleName != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(__key__m_roleName, writer);
    }
    // val is reused for each int field, written in ascending field-number order from 3 to 7.
    val = obj.m_Profession;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.m_level;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.m_value;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.m_place;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.m_VipLV;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Fields 1 and 3 to 7 are signed varints read into the m_ fields, and field 2 is the role name.
  /// Unknown numbers go to extension data.
  /// </summary>
  private static global::PBMessage.GM_RankInfo Read(global::PBMessage.GM_RankInfo obj, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber) {
      case 1: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_roleID = __value;
        continue;
      }
      case 2: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        // A null from ReadString leaves any earlier m_roleName unchanged.
        string __value = reader.ReadString();
        if (__value != null) {
          obj.m_roleName = __value;
        }
        continue;
      }
      case 3: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_Profession = __value;
        continue;
      }
      case 4: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_level = __value;
        continue;
      }
      case 5: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_value = __value;
        continue;
      }
      case 6: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_place = __value;
        continue;
      }
      case 7: {
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        int __value = reader.ReadInt32();
        obj.m_VipLV = __value;
        continue;
      }
      default:
        if(obj == null) {
          var __typed = new global::PBMessage.GM_RankInfo();
          global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
          obj = __typed;
        }
        reader.AppendExtensionData(obj);
        continue;
    }
    if(obj == null) {
      var __typed = new global::PBMessage.GM_RankInfo();
      global::ProtoBuf.ProtoReader.NoteObject(__typed, reader);
      obj = __typed;
    }
    return obj;
  }
  /// <summary>
  /// Writes place, name, proffession, score and roleID as fields 1 to 5. name is skipped when null,
  /// and the int fields are always written.
  /// </summary>
  private static void Write(global::PBMessage.GM_RankInfoSingle obj, global::ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_RankInfoSingle))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RankInfoSingle), obj.GetType());
    int val = obj.place;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    // An empty name is still written as a zero-length field 2. Only null leaves it out.
    var __key__name = obj.name;
    if (__key__name != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(__key__name, writer);
    }
    val = obj.proffession;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.score;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    val = obj.roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
    // Unknown fields captured by an earlier Read come after field 5, so they follow all known
    // fields in the output.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
