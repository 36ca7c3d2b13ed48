/*
 * Holds paired static Write and Read routines that turn PBMessage objects into protocol-buffer
 * bytes and back, using protobuf-net's ProtoWriter and ProtoReader. Each Write first rejects
 * subclasses. It then emits the known members in ascending field-number order and finishes with
 * any extension data the object carries. Each Read loops over field headers until the reader
 * reports the end of the current message, creating the object lazily on the first field. Fields it
 * knows go into members, and any other field is kept as extension data. GM_RelicsRewardData nests
 * GM_RelicsReward records as length-prefixed sub-items, so its Write and Read call the
 * GM_RelicsReward routines. No state is shared apart from the writer or reader passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
  /// <summary>
  /// Fills the given instance, or a new one when null is passed, from the reader's current message.
  /// Field 1 is read as a signed varint into m_Result. Every other field number is kept as
  /// extension data so that it can be written back out unchanged.
  /// </summary>
  private static global::PBMessage.GM_RefinTrueReturn Read(global::PBMessage.GM_RefinTrueReturn instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // ReadFieldHeader yields the next field number, or 0 once the current message or
    // length-limited sub-item is exhausted, which is what ends the loop.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The object is created only once a field actually arrives, so a caller passing an
          // existing instance has it updated in place rather than replaced.
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefinTrueReturn();
            // NoteObject registers the new object with the reader right after construction, before
            // any further data is consumed, so protobuf-net's reference tracking sees this exact
            // object.
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // For example, the bytes 08 05 give field 1 with m_Result = 5. A second field 1 later in
          // the stream simply overwrites the earlier value, so the last one wins.
          instance.m_Result = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefinTrueReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Unknown field numbers are not dropped. AppendExtensionData copies the raw field into
          // the instance's IExtensible store, and the Write methods re-emit that store, so
          // unrecognised fields survive a read-then-write round trip.
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // An input with no fields at all still yields a fresh, noted object, so a caller that passed
    // null gets an object back rather than null.
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RefinTrueReturn();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes roleID as field 1 and then name as field 2, followed by any extension data captured
  /// when the object was read. GetType is called first, so the instance must not be null.
  /// </summary>
  private static void Write(global::PBMessage.GM_RefuseJoinReturn instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted, because this method writes just the members listed here. An
    // instance of a subclass throws through ThrowUnexpectedSubtype.
    if (instance.GetType() != typeof (global::PBMessage.GM_RefuseJoinReturn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RefuseJoinReturn), instance.GetType());
    uint num1 = instance.roleID;
    // The header packs field number and wire type into one varint: (1 << 3) | 0 = 0x08. roleID is
    // written unconditionally, so a value of 0 still costs two bytes, 08 00.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteUInt32(num1, dest);
    string name = instance.name;
    // A null name is omitted, but an empty string is still written as field 2 with length 0 (bytes
    // 12 00). GM_RelicsReturn's describe is handled differently: it skips both null and empty.
    if (name != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(name, dest);
    }
    // Extension data goes after the known fields, so unknown fields read earlier are reproduced
    // after roleID and name.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads roleID (field 1, unsigned varint) and name (field 2, length-prefixed UTF-8 string) into
  /// the given instance or a newly created one. Fields may arrive in any order, and each case
  /// creates the instance if none exists yet.
  /// </summary>
  private static global::PBMessage.GM_RefuseJoinReturn Read(global::PBMessage.GM_RefuseJoinReturn instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefuseJoinReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.roleID = source.ReadUInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefuseJoinReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          string str = source.ReadString();
          // name is only ever assigned a non-null value here. An empty string read from the wire
          // is stored as an empty string.
          if (str != null)
            instance.name = str;
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefuseJoinReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RefuseJoinReturn();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Same layout as GM_RefuseJoinReturn without the name. roleID always goes out as field 1; for
  /// example, roleID 300 becomes 08 AC 02, because varints carry 7 bits per byte with the high bit
  /// set on every byte except the last.
  /// </summary>
  private static void Write(global::PBMessage.GM_RefuseJoinTeam instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RefuseJoinTeam))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RefuseJoinTeam), instance.GetType());
    uint num = instance.roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads field 1 into roleID and keeps everything else as extension data. An input with no fields
  /// returns a newly constructed instance.
  /// </summary>
  private static global::PBMessage.GM_RefuseJoinTeam Read(global::PBMessage.GM_RefuseJoinTeam instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefuseJoinTeam();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Both sides use the unsigned varint form, so any value up to uint.MaxValue round-trips
          // unchanged.
          instance.roleID = source.ReadUInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RefuseJoinTeam();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RefuseJoinTeam();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// roleId (int32, field 1) and gangGmid (int64, field 2) are always written. flag (field 3) is
  /// left out when it is 0, so a reader that receives no field 3 keeps whatever flag value its
  /// instance already has.
  /// </summary>
  private static void Write(global::PBMessage.GM_refuseRequest instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_refuseRequest))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_refuseRequest), instance.GetType());
    int num1 = instance.roleId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    // A negative roleId is still written, but WriteInt32 sign-extends it to 64 bits. For example,
    // -1 occupies ten varint bytes instead of one.
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    long num2 = instance.gangGmid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    // gangGmid is a 64-bit varint, and the reader pairs it with ReadInt64. Both sides must use the
    // same width for values outside the int range to survive.
    global::ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
    int num3 = instance.flag;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Mirrors the writer field by field: 1 goes into roleId, 2 into gangGmid and 3 into flag.
  /// Because flag is only sent when non-zero, a missing field 3 leaves flag untouched when an
  /// existing instance is passed in.
  /// </summary>
  private static global::PBMessage.GM_refuseRequest Read(global::PBMessage.GM_refuseRequest instance, global::ProtoBuf.ProtoReader source)
  {
    int num1;
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_refuseRequest();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.roleId = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_refuseRequest();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.gangGmid = source.ReadInt64();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_refuseRequest();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.flag = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_refuseRequest();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_refuseRequest();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Emits six int32 counters as fields 1 to 6 unconditionally, then describe as field 7 only when
  /// it has text. With all counters at 0 and describe empty, the known part is the twelve bytes 08
  /// 00 10 00 18 00 20 00 28 00 30 00.
  /// </summary>
  private static void Write(global::PBMessage.GM_RelicsReturn instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RelicsReturn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RelicsReturn), instance.GetType());
    int num1 = instance.historyFloor;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    int num2 = instance.currentFloor;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    int num3 = instance.floorCount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    int num4 = instance.resetCount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
    int num5 = instance.fightCount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
    int num6 = instance.needDiamond;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
    string describe = instance.describe;
    // Both null and the empty string are skipped, so on reading, describe keeps whatever value the
    // target instance had. When written, its header is (7 << 3) | 2 = 0x3A, the length-prefixed
    // wire type.
    if (describe != null && describe != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(describe, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Accepts fields 1 to 7 in any order, and each case creates the instance on first use. Because
  /// the writer drops an empty describe, a reader cannot tell an empty describe from one that was
  /// never set.
  /// </summary>
  private static global::PBMessage.GM_RelicsReturn Read(global::PBMessage.GM_RelicsReturn instance, global::ProtoBuf.ProtoReader source)
  {
    int num1;
    while ((num1 = source.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.historyFloor = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.currentFloor = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.floorCount = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.resetCount = source.ReadInt32();
          continue;
        case 5:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.fightCount = source.ReadInt32();
          continue;
        case 6:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.needDiamond = source.ReadInt32();
          continue;
        case 7:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          string str = source.ReadString();
          // Only a non-null string replaces describe; an empty one read from the wire is stored as
          // empty.
          if (str != null)
            instance.describe = str;
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RelicsReturn();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes objectid and objectcount as fields 1 and 2. The GM_RelicsRewardData writer calls this
  /// for each list entry, and this output becomes the body of that entry's length-prefixed
  /// sub-item.
  /// </summary>
  private static void Write(global::PBMessage.GM_RelicsReward instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RelicsReward))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RelicsReward), instance.GetType());
    int num1 = instance.objectid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    int num2 = instance.objectcount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads objectid and objectcount. When the GM_RelicsRewardData reader calls it, null is passed,
  /// so a fresh element is built each time. In that case ReadFieldHeader returns 0 at the end of
  /// the element's sub-item, not at the end of the outer message.
  /// </summary>
  private static global::PBMessage.GM_RelicsReward Read(global::PBMessage.GM_RelicsReward instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReward();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.objectid = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReward();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.objectcount = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsReward();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RelicsReward();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes result and floors as fields 1 and 2, then each entry of rewarddata as its own field 3
  /// record. A null list writes nothing for field 3 and so does an empty list, so the two look the
  /// same on the wire.
  /// </summary>
  private static void Write(global::PBMessage.GM_RelicsRewardData instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RelicsRewardData))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RelicsRewardData), instance.GetType());
    int num1 = instance.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    int num2 = instance.floors;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    List<global::PBMessage.GM_RelicsReward> rewarddata = instance.rewarddata;
    if (rewarddata != null)
    {
      List<global::PBMessage.GM_RelicsReward>.Enumerator enumerator = rewarddata.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::PBMessage.GM_RelicsReward current = enumerator.Current;
          // Each element gets its own header with wire type String, because embedded messages
          // travel length-delimited: 0x1A, then a length, then the element's fields.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          // StartSubItem opens the length-prefixed region for this element, and EndSubItem with
          // the same token closes it once the nested Write has finished. For an element with
          // objectid 5 and objectcount 2, the full record is 1A 04 08 05 10 02.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          // Calls the GM_RelicsReward writer, so the exact-type check also applies to every
          // element of the list.
          global::PBMessageSerializer.Write(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        // Disposing in finally releases the list enumerator even when a nested write throws
        // partway through the list.
        enumerator.Dispose();
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads result and floors. For field 3 it parses a run of one or more GM_RelicsReward records,
  /// adding them to a list that starts as the instance's existing rewarddata, or as a new list when
  /// that is null.
  /// </summary>
  private static global::PBMessage.GM_RelicsRewardData Read(global::PBMessage.GM_RelicsRewardData instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsRewardData();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.result = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsRewardData();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.floors = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsRewardData();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          List<global::PBMessage.GM_RelicsReward> list = instance.rewarddata ?? new List<global::PBMessage.GM_RelicsReward>();
          int fieldNumber;
          // The do/while consumes a whole run of repeated field 3 entries in one go. After each
          // element, TryReadFieldHeader takes the next header only if it carries the same field
          // number; otherwise it leaves that header for the outer ReadFieldHeader.
          do
          {
            List<global::PBMessage.GM_RelicsReward> obj = list;
            // StartSubItem limits reading to this element's length prefix, so the nested Read sees
            // 0 from ReadFieldHeader at the element's end. EndSubItem then returns to the outer
            // message's bounds.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::PBMessage.GM_RelicsReward gmRelicsReward = global::PBMessageSerializer.Read((global::PBMessage.GM_RelicsReward) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            obj.Add(gmRelicsReward);
            // FieldNumber is the number of the header just handled, here 3. For example, 1A 04 08
            // 05 10 02 1A 02 08 07 yields two elements: (5, 2), and a second with only objectid 7
            // set.
            fieldNumber = source.FieldNumber;
          }
          while (source.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RelicsRewardData();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RelicsRewardData();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes result as field 1, always. A result of 0 still produces 08 00, so readers receive an
  /// explicit value.
  /// </summary>
  private static void Write(global::PBMessage.GM_ReliveReturn instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_ReliveReturn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_ReliveReturn), instance.GetType());
    int num = instance.result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads field 1 into result as a signed varint. Any other field number goes to extension data.
  /// </summary>
  private static global::PBMessage.GM_ReliveReturn Read(global::PBMessage.GM_ReliveReturn instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_ReliveReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.result = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_ReliveReturn();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_ReliveReturn();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes id as a 64-bit varint in field 1, always present. A negative id takes ten bytes, while
  /// small positive ids take one or two.
  /// </summary>
  private static void Write(global::PBMessage.GM_RemoveMessage instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RemoveMessage))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RemoveMessage), instance.GetType());
    long id = instance.id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(id, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads id with ReadInt64, matching the width the writer uses, so ids beyond the int range
  /// survive.
  /// </summary>
  private static global::PBMessage.GM_RemoveMessage Read(global::PBMessage.GM_RemoveMessage instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RemoveMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.id = source.ReadInt64();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RemoveMessage();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RemoveMessage();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes request as field 1 unconditionally, even when it is 0, followed by any extension data.
  /// </summary>
  private static void Write(global::PBMessage.GM_Request instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_Request))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_Request), instance.GetType());
    int num = instance.request;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads field 1 into request. Other fields go to extension data, and an empty input yields a
  /// fresh instance.
  /// </summary>
  private static global::PBMessage.GM_Request Read(global::PBMessage.GM_Request instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_Request();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.request = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_Request();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_Request();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// This message uses field numbers 2 and 3 only, so the headers are 0x10 and 0x18. Both values
  /// are written even when 0.
  /// </summary>
  private static void Write(global::PBMessage.GM_Request3v3Rank instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_Request3v3Rank))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_Request3v3Rank), instance.GetType());
    int rankliststart = instance.rankliststart;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(rankliststart, dest);
    int ranklistcount = instance.ranklistcount;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(ranklistcount, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// A field 1 arriving for this message matches no case, so it is stored as extension data. The
  /// writer then emits it after fields 2 and 3.
  /// </summary>
  private static global::PBMessage.GM_Request3v3Rank Read(global::PBMessage.GM_Request3v3Rank instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 2:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_Request3v3Rank();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.rankliststart = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_Request3v3Rank();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.ranklistcount = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_Request3v3Rank();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_Request3v3Rank();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes chapterid as an unsigned varint in field 1, always present.
  /// </summary>
  private static void Write(global::PBMessage.GM_RequestFBUnlock instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RequestFBUnlock))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RequestFBUnlock), instance.GetType());
    uint chapterid = instance.chapterid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteUInt32(chapterid, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads chapterid with ReadUInt32, matching the writer, and keeps other fields as extension
  /// data.
  /// </summary>
  private static global::PBMessage.GM_RequestFBUnlock Read(global::PBMessage.GM_RequestFBUnlock instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RequestFBUnlock();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.chapterid = source.ReadUInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RequestFBUnlock();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RequestFBUnlock();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// Writes fbID as an unsigned varint in field 1, always present; for example, fbID 1 gives 08 01.
  /// </summary>
  private static void Write(global::PBMessage.GM_RequestFullInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RequestFullInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RequestFullInfo), instance.GetType());
    uint fbID = instance.fbID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteUInt32(fbID, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads field 1 into fbID. Other field numbers are kept as extension data for re-emission.
  /// </summary>
  private static global::PBMessage.GM_RequestFullInfo Read(global::PBMessage.GM_RequestFullInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RequestFullInfo();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.fbID = source.ReadUInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::PBMessage.GM_RequestFullInfo();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::PBMessage.GM_RequestFullInfo();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }

  /// <summary>
  /// type (field 1) and objectid (field 3) are always written, while whichone (field 2) is written
  /// only when non-zero. For example, type 1, whichone 0 and objectid 9 give 08 01 18 09 before any
  /// extension data.
  /// </summary>
  private static void Write(global::PBMessage.GM_RequestGetReward instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::PBMessage.GM_RequestGetReward))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RequestGetReward), instance.GetType());
    int num1 = instance.type;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    int num2 = instance.whichone;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = instance.objectid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }
}
