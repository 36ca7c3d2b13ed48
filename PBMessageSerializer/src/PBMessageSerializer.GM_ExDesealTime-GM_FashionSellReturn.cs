/*
 * Converts a group of protobuf messages to and from the wire format through paired static Write
 * and Read overloads on the partial serializer, built on protobuf-net's ProtoWriter and
 * ProtoReader. Each Write emits its fields in ascending field number, wraps nested messages in
 * length-delimited sub-items, and finishes by replaying retained unknown fields. Each Read loops
 * over field headers, creates its target lazily and routes unrecognised field numbers into
 * extension data. The dressable-data message composes the others: its Write and Read recurse into
 * the overload picked by each nested value's static type. Repeated integer fields are written
 * unpacked but read in either packed or unpacked form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel {
  /// <summary>
  /// Fills an existing instance or builds a new one. Passing a non-null instance merges the
  /// incoming fields into it. Every Read overload here follows this same loop, lazy-create and
  /// extension-data pattern.
  /// </summary>
  private static PBMessage.GM_ExDesealTime Read(PBMessage.GM_ExDesealTime instance, ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 at the end of the stream, or at the end of the enclosing sub-item
    // when this call is nested. That lets the same method read both a top-level message and an
    // embedded one.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          // The object is created only when a field actually arrives. NoteObject registers it with
          // the reader before its value is read, so the reader's object tracking sees it as soon
          // as it exists.
          if(instance==null) {
            instance = new PBMessage.GM_ExDesealTime();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.desealtime = val;
          break;
        
        // A field number this message doesn't know, such as 2 here, is not dropped.
        default:
          if(instance==null) {
            instance = new PBMessage.GM_ExDesealTime();
            ProtoReader.NoteObject(instance, source);
          }
          // The unknown field is kept as extension data on the instance, and the matching Write
          // replays it through AppendExtensionData, so the field survives a read-then-write round
          // trip.
          source.AppendExtensionData(instance);
          break;
      }
    }
    // When there are no fields at all, such as an empty sub-item, the loop never creates the
    // object, so one is made here. The method therefore returns a default instance rather than
    // null.
    if(instance==null) {
      instance = new PBMessage.GM_ExDesealTime();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes a composite message: three scalars, eight optional nested messages and two conditional
  /// integers, in field order 1 to 13.
  /// </summary>
  private static void Write(PBMessage.GM_ExDressableData instance, ProtoWriter dest) {
    // Only the exact type is accepted, so a subclass fails loudly instead of being written with
    // its extra members silently lost. The instance must be non-null, because GetType is called on
    // it first.
    if(instance.GetType() != typeof(PBMessage.GM_ExDressableData)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExDressableData), instance.GetType());
    // Fields 1 to 3 are written even when zero. For example, result = 0 still produces the two
    // bytes 0x08 0x00 (field 1, varint, value 0).
    int val = instance.result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val, dest);
    int val2 = instance.ownerid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val2, dest);
    long val3 = instance.gmid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt64(val3, dest);
    PBMessage.GM_EquipUpgradeItem typedVal = instance.upgrade;
    // A null nested message is omitted entirely. On read, an absent field leaves the target's
    // property as it already was.
    if(typedVal != null) {
      ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      // StartSubItem reserves a length prefix and returns a token. EndSubItem must receive that
      // same token after the nested Write so the length can be filled in. Unbalanced or
      // out-of-order calls corrupt the output.
      SubItemToken token = ProtoWriter.StartSubItem(typedVal, dest);
      // Overload resolution on the static type of typedVal chooses which nested Write runs. Here
      // that is the upgrade-item serializer.
      Write(typedVal ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExAdditionInfo typedVal2 = instance.addition;
    if(typedVal2 != null) {
      ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal2, dest);
      Write(typedVal2 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExGemInfo typedVal3 = instance.gem;
    if(typedVal3 != null) {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal3, dest);
      Write(typedVal3 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExSagecraftInfo typedVal4 = instance.safecrafe;
    if(typedVal4 != null) {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal4, dest);
      Write(typedVal4 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExDesealTime typedVal5 = instance.desealtime;
    if(typedVal5 != null) {
      ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal5, dest);
      // Recurses into the deseal-time Write, although a separate Read for that type is the one
      // defined earlier here.
      Write(typedVal5 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExAppendAttr typedVal6 = instance.appendattr;
    if(typedVal6 != null) {
      ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal6, dest);
      Write(typedVal6 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    PBMessage.GM_ExAppendBuff typedVal7 = instance.appendbuff;
    if(typedVal7 != null) {
      ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal7, dest);
      Write(typedVal7 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    int val4;
    // Unlike fields 1 to 3, repair and grade cost no bytes when they are zero. A reader that
    // doesn't see them leaves the properties untouched.
    if(((val4 = instance.repair) != 0)) {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt32(val4, dest);
    }
    int val5;
    if(((val5 = instance.grade) != 0)) {
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
      ProtoWriter.WriteInt32(val5, dest);
    }
    PBMessage.GM_DressBase typedVal8 = instance.baseinfo;
    if(typedVal8 != null) {
      ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem(typedVal8, dest);
      Write(typedVal8 ,dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    // Unknown fields captured by an earlier Read go after all known fields.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads the composite message. Each nested field is read inside its own sub-item and merged into
  /// whatever object the property already holds.
  /// </summary>
  private static PBMessage.GM_ExDressableData Read(PBMessage.GM_ExDressableData instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.result = val;
          break;
        
        case 2:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          int val2 = source.ReadInt32();
          instance.ownerid = val2;
          break;
        
        case 3:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          long val3 = source.ReadInt64();
          instance.gmid = val3;
          break;
        
        case 4:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          // The current nested value is passed in, so the nested Read merges into it instead of
          // replacing it. If field 4 appears twice in the stream, both occurrences are merged into
          // one object.
          PBMessage.GM_EquipUpgradeItem typedVal = instance.upgrade;
          // StartSubItem consumes the length prefix and bounds the reader. The nested loop then
          // stops at that boundary, and EndSubItem checks that the whole sub-item was consumed.
          SubItemToken token = ProtoReader.StartSubItem(source);
          typedVal = Read(typedVal, source);
          ProtoReader.EndSubItem(token, source);
					PBMessage.GM_EquipUpgradeItem nestedVal = typedVal;
          // The property is replaced only when the nested read produced an object, so a null
          // result never clears an existing value.
          if(nestedVal != null) instance.upgrade = nestedVal;
          break;
        
        case 5:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExAdditionInfo typedVal2 = instance.addition;
          SubItemToken token2 = ProtoReader.StartSubItem(source);
          typedVal2 = Read(typedVal2, source);
          ProtoReader.EndSubItem(token2, source);
					PBMessage.GM_ExAdditionInfo nestedVal2 = typedVal2;
          if(nestedVal2 != null) instance.addition = nestedVal2;
          break;
        
        case 6:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExGemInfo typedVal3 = instance.gem;
          SubItemToken token3 = ProtoReader.StartSubItem(source);
          typedVal3 = Read(typedVal3, source);
          ProtoReader.EndSubItem(token3, source);
					PBMessage.GM_ExGemInfo nestedVal3 = typedVal3;
          if(nestedVal3 != null) instance.gem = nestedVal3;
          break;
        
        case 7:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExSagecraftInfo typedVal4 = instance.safecrafe;
          SubItemToken token4 = ProtoReader.StartSubItem(source);
          typedVal4 = Read(typedVal4, source);
          ProtoReader.EndSubItem(token4, source);
					PBMessage.GM_ExSagecraftInfo nestedVal4 = typedVal4;
          if(nestedVal4 != null) instance.safecrafe = nestedVal4;
          break;
        
        case 8:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExDesealTime typedVal5 = instance.desealtime;
          SubItemToken token5 = ProtoReader.StartSubItem(source);
          // Calls the deseal-time Read at the top, which returns a fresh instance for an empty
          // sub-item.
          typedVal5 = Read(typedVal5, source);
          ProtoReader.EndSubItem(token5, source);
					PBMessage.GM_ExDesealTime nestedVal5 = typedVal5;
          if(nestedVal5 != null) instance.desealtime = nestedVal5;
          break;
        
        case 9:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExAppendAttr typedVal6 = instance.appendattr;
          SubItemToken token6 = ProtoReader.StartSubItem(source);
          typedVal6 = Read(typedVal6, source);
          ProtoReader.EndSubItem(token6, source);
					PBMessage.GM_ExAppendAttr nestedVal6 = typedVal6;
          if(nestedVal6 != null) instance.appendattr = nestedVal6;
          break;
        
        case 10:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_ExAppendBuff typedVal7 = instance.appendbuff;
          SubItemToken token7 = ProtoReader.StartSubItem(source);
          typedVal7 = Read(typedVal7, source);
          ProtoReader.EndSubItem(token7, source);
					PBMessage.GM_ExAppendBuff nestedVal7 = typedVal7;
          if(nestedVal7 != null) instance.appendbuff = nestedVal7;
          break;
        
        case 11:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          // Repair arrives only when the writer found it non-zero.
          int val4 = source.ReadInt32();
          instance.repair = val4;
          break;
        
        case 12:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          int val5 = source.ReadInt32();
          instance.grade = val5;
          break;
        
        case 13:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          PBMessage.GM_DressBase typedVal8 = instance.baseinfo;
          SubItemToken token8 = ProtoReader.StartSubItem(source);
          typedVal8 = Read(typedVal8, source);
          ProtoReader.EndSubItem(token8, source);
					PBMessage.GM_DressBase nestedVal8 = typedVal8;
          if(nestedVal8 != null) instance.baseinfo = nestedVal8;
          break;
        
        // Unknown field numbers, for example 14 from a newer sender, are kept as extension data.
        default:
          if(instance==null) {
            instance = new PBMessage.GM_ExDressableData();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_ExDressableData();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Field 1 is always written. Each holeinfo element gets its own header (unpacked form): for
  /// example, [3, 5] becomes 0x10 0x03 0x10 0x05.
  /// </summary>
  private static void Write(PBMessage.GM_ExGemInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_ExGemInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExGemInfo), instance.GetType());
    int val = instance.maxhole;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val, dest);
    List<int> list = instance.holeinfo;
    // A null list and an empty list both write nothing for field 2, so a reader cannot tell them
    // apart.
    if(list != null) {
      foreach (int item in list) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads field 2 as a repeated integer and accepts both the unpacked and the packed encoding of
  /// it.
  /// </summary>
  private static PBMessage.GM_ExGemInfo Read(PBMessage.GM_ExGemInfo instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_ExGemInfo();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.maxhole = val;
          break;
        
        case 2:
          if(instance==null) {
            instance = new PBMessage.GM_ExGemInfo();
            ProtoReader.NoteObject(instance, source);
          }
          List<int> list = instance.holeinfo;
          // With no existing list, a new empty one is created to collect the values.
          if(list == null) list = new List<int>();
          // Any wire type other than length-delimited means the unpacked form, with one header per
          // value. Length-delimited means the packed form, with one header and a run of varints.
          if(source.WireType != WireType.String) {
            // The loop variable is reused to remember the field number. The outer while assigns it
            // again before its next use.
            num = source.FieldNumber;
            // The first value's header has already been consumed by the outer loop.
            // TryReadFieldHeader advances only when the next header has the same number, so a run
            // such as 0x10 0x03 0x10 0x05 is read in one pass, and any other header is left for
            // the outer loop.
            do { list.Add(source.ReadInt32()); }
            while(source.TryReadFieldHeader(num));
          } else {
            // Packed example: 0x12 0x02 0x03 0x05 is field 2 with length 2. HasSubValue stays true
            // while bytes remain inside that length, so 3 and then 5 are added.
            SubItemToken token = ProtoReader.StartSubItem(source);
            while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32());
            ProtoReader.EndSubItem(token, source);
          }
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_ExGemInfo();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_ExGemInfo();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes the single type field, always, even when zero, followed by any retained unknown fields.
  /// </summary>
  private static void Write(PBMessage.GM_ExSagecraftInfo instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_ExSagecraftInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExSagecraftInfo), instance.GetType());
    int val = instance.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads the one-field message. Every other field number is routed to extension data.
  /// </summary>
  private static PBMessage.GM_ExSagecraftInfo Read(PBMessage.GM_ExSagecraftInfo instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_ExSagecraftInfo();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.type = val;
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_ExSagecraftInfo();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_ExSagecraftInfo();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes only the 64-bit gmid as field 1. Negative values take the full ten varint bytes.
  /// </summary>
  private static void Write(PBMessage.GM_FashionDecompose instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_FashionDecompose)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionDecompose), instance.GetType());
    long val = instance.gmid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(val, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// A field 1 occurring twice leaves the last value, because each occurrence overwrites gmid.
  /// </summary>
  private static PBMessage.GM_FashionDecompose Read(PBMessage.GM_FashionDecompose instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecompose();
            ProtoReader.NoteObject(instance, source);
          }
          long val = source.ReadInt64();
          instance.gmid = val;
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecompose();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_FashionDecompose();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Field numbers 1, 2 and 4 are used, and 3 is never written. Result and gmid are always written;
  /// products is written unpacked, one header per element.
  /// </summary>
  private static void Write(PBMessage.GM_FashionDecomposeReturn instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_FashionDecomposeReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionDecomposeReturn), instance.GetType());
    int val = instance.Result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val, dest);
    long val2 = instance.gmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt64(val2, dest);
    List<int> list = instance.products;
    if(list != null) {
      foreach (int item in list) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(item, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// A field 3 in the input is not recognised here and lands in extension data through the default
  /// branch.
  /// </summary>
  private static PBMessage.GM_FashionDecomposeReturn Read(PBMessage.GM_FashionDecomposeReturn instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecomposeReturn();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.Result = val;
          break;
        
        case 2:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecomposeReturn();
            ProtoReader.NoteObject(instance, source);
          }
          long val2 = source.ReadInt64();
          instance.gmid = val2;
          break;
        
        // Reads products the same way as holeinfo, in either packed or unpacked form.
        case 4:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecomposeReturn();
            ProtoReader.NoteObject(instance, source);
          }
          List<int> list = instance.products;
          if(list == null) list = new List<int>();
          // For example, an unpacked field 4 with value 7 is the bytes 0x20 0x07, and a packed one
          // is 0x22 0x01 0x07.
          if(source.WireType != WireType.String) {
            num = source.FieldNumber;
            do { list.Add(source.ReadInt32()); }
            while(source.TryReadFieldHeader(num));
          } else {
            SubItemToken token = ProtoReader.StartSubItem(source);
            while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32());
            ProtoReader.EndSubItem(token, source);
          }
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_FashionDecomposeReturn();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_FashionDecomposeReturn();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Day and prise are unsigned, so values above int.MaxValue fit in at most five varint bytes.
  /// Exchangeobjectid is signed, and any negative value is written as ten bytes.
  /// </summary>
  private static void Write(PBMessage.GM_FashionPrise instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_FashionPrise)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionPrise), instance.GetType());
    uint val = instance.day;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(val, dest);
    uint val2 = instance.prise;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(val2, dest);
    int val3 = instance.exchangeobjectid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val3, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads the two unsigned fields and the signed one. Each occurrence of a field overwrites the
  /// previous one.
  /// </summary>
  private static PBMessage.GM_FashionPrise Read(PBMessage.GM_FashionPrise instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_FashionPrise();
            ProtoReader.NoteObject(instance, source);
          }
          // ReadUInt32 matches the WriteUInt32 call, so a value such as 4000000000 round-trips
          // without turning negative.
          uint val = source.ReadUInt32();
          instance.day = val;
          break;
        
        case 2:
          if(instance==null) {
            instance = new PBMessage.GM_FashionPrise();
            ProtoReader.NoteObject(instance, source);
          }
          uint val2 = source.ReadUInt32();
          instance.prise = val2;
          break;
        
        case 3:
          if(instance==null) {
            instance = new PBMessage.GM_FashionPrise();
            ProtoReader.NoteObject(instance, source);
          }
          int val3 = source.ReadInt32();
          instance.exchangeobjectid = val3;
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_FashionPrise();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_FashionPrise();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes gmid as field 1, then replays any extension data.
  /// </summary>
  private static void Write(PBMessage.GM_FashionSell instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_FashionSell)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionSell), instance.GetType());
    long val = instance.gmid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt64(val, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads gmid from field 1. Empty input yields a default instance.
  /// </summary>
  private static PBMessage.GM_FashionSell Read(PBMessage.GM_FashionSell instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_FashionSell();
            ProtoReader.NoteObject(instance, source);
          }
          long val = source.ReadInt64();
          instance.gmid = val;
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_FashionSell();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_FashionSell();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes result and gmid as fields 1 and 2, always, even when zero, then the extension data.
  /// </summary>
  private static void Write(PBMessage.GM_FashionSellReturn instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(PBMessage.GM_FashionSellReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionSellReturn), instance.GetType());
    int val = instance.result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(val, dest);
    long val2 = instance.gmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt64(val2, dest);
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads result and gmid. Unknown fields are preserved so a later Write reproduces them after
  /// field 2.
  /// </summary>
  private static PBMessage.GM_FashionSellReturn Read(PBMessage.GM_FashionSellReturn instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        
        case 1:
          if(instance==null) {
            instance = new PBMessage.GM_FashionSellReturn();
            ProtoReader.NoteObject(instance, source);
          }
          int val = source.ReadInt32();
          instance.result = val;
          break;
        
        case 2:
          if(instance==null) {
            instance = new PBMessage.GM_FashionSellReturn();
            ProtoReader.NoteObject(instance, source);
          }
          long val2 = source.ReadInt64();
          instance.gmid = val2;
          break;
        
        default:
          if(instance==null) {
            instance = new PBMessage.GM_FashionSellReturn();
            ProtoReader.NoteObject(instance, source);
          }
          source.AppendExtensionData(instance);
          break;
      }
    }
    if(instance==null) {
      instance = new PBMessage.GM_FashionSellReturn();
      ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
}
