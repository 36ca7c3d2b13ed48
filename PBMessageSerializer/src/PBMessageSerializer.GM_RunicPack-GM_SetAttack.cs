/*
 * Converts several PBMessage classes to and from the protobuf wire format by calling
 * protobuf-net's ProtoWriter and ProtoReader directly, with one Write and one Read overload per
 * message type. Each Write emits field headers and values in ascending field-number order. Nested
 * messages go through the matching Write overload inside a StartSubItem/EndSubItem pair, and each
 * Write ends by re-emitting any unknown fields stored on the object. Each Read loops over field
 * headers until the reader reports the end of the current message, creates the target object when
 * the first field arrives (or at the end if none arrive), and puts unrecognised field numbers into
 * the object's extension data. Nested calls share the one reader or writer passed down, so the
 * sub-item calls must stay balanced for the outer message to keep its position.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes roleId as field 1, then each element of five lists as repeated length-delimited fields
  /// 2 to 6, in that order. A null list writes nothing, and an empty list also emits no bytes
  /// because its loop body never runs.
  /// </summary>
  private static void Write(global::PBMessage.GM_RunicPack obj, global::ProtoBuf.ProtoWriter writer) {
    // Compares exact runtime types, so a subclass of GM_RunicPack is rejected instead of being
    // written with only the base fields. The same guard opens every Write in this file.
    if ((object)obj.GetType() != (object)typeof (global::PBMessage.GM_RunicPack))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RunicPack), obj.GetType());
    // roleId is written even when it is 0, unlike the guarded fields in other writers. With field
    // 1 and wire type Variant, the header is the single byte (1 << 3) | 0 = 8.
    int roleId = obj.roleId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
    List<global::PBMessage.GM_RunicGrid> runics = obj.runics;
    // One token variable serves all five loops. Each iteration closes its own StartSubItem with
    // EndSubItem before the next element starts, so the shared variable never holds two open
    // sub-items at once.
    global::ProtoBuf.SubItemToken token;
    if (runics != null)
    {
      foreach (global::PBMessage.GM_RunicGrid self in runics)
      {
        // Field 2 with wire type String gives the header byte (2 << 3) | 2 = 18. One header is
        // written per element, which is how a repeated message field is laid out on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-delimited region, so the element's bytes get their length
        // prefix when EndSubItem closes the region.
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) self, writer);
        // Overload resolution picks the Write for GM_RunicGrid. The nested message writes into the
        // same writer between the two sub-item calls.
        global::PBMessageSerializer.Write(self, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Fields 3 to 6 repeat the field 2 pattern, each element going through the Write overload for
    // its own type.
    List<global::PBMessage.GM_RunicStatue> statues = obj.statues;
    if (statues != null)
    {
      foreach (global::PBMessage.GM_RunicStatue gmRunicStatue in statues)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) gmRunicStatue, writer);
        global::PBMessageSerializer.Write(gmRunicStatue, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    List<global::PBMessage.GM_RunicEquip> equip = obj.equip;
    if (equip != null)
    {
      foreach (global::PBMessage.GM_RunicEquip gmRunicEquip in equip)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) gmRunicEquip, writer);
        global::PBMessageSerializer.Write(gmRunicEquip, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    List<global::PBMessage.GM_RunicCooling> cooling = obj.cooling;
    if (cooling != null)
    {
      foreach (global::PBMessage.GM_RunicCooling gmRunicCooling in cooling)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) gmRunicCooling, writer);
        global::PBMessageSerializer.Write(gmRunicCooling, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    List<global::PBMessage.GM_RunicDrawBox> drawBox = obj.drawBox;
    if (drawBox != null)
    {
      foreach (global::PBMessage.GM_RunicDrawBox gmRunicDrawBox in drawBox)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) gmRunicDrawBox, writer);
        global::PBMessageSerializer.Write(gmRunicDrawBox, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Re-emits, after the known fields, whatever Read stored as extension data. This lets values
    // with field numbers this class does not map survive a read-then-write round trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Fills obj, or a new GM_RunicPack when obj is null, from the current message.
  /// </summary>
  private static global::PBMessage.GM_RunicPack Read(global::PBMessage.GM_RunicPack obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    // ReadFieldHeader returns 0 once the message or the enclosing sub-item ends, which is the only
    // way out of this loop.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The object is created lazily on the first field and registered with NoteObject so the
          // reader knows which instance is being built. Every case repeats this check because any
          // field may arrive first.
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          // If field 1 appears more than once, each occurrence overwrites the previous one, so the
          // last value wins.
          obj.roleId = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          // Starts from the object's current list so that elements already present are kept. When
          // that list is null, a fresh local list collects the elements read here.
          List<global::PBMessage.GM_RunicGrid> runics = obj.runics;
          if (runics == null)
            runics = new List<global::PBMessage.GM_RunicGrid>();
          // Remembers the field number so the do/while can keep consuming consecutive entries with
          // that number. For example, three adjacent field-2 headers are read in one pass through
          // this case, while a field 2 that reappears after some other field re-enters the case
          // later.
          int runicsField = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_RunicGrid> list = runics;
            // StartSubItem reads the length prefix and limits the reader to the element's bytes.
            // The nested Read therefore sees a field number of 0 at the element's end instead of
            // running into the outer fields.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the nested Read build a new element each time rather than merging
            // into an earlier one.
            global::PBMessage.GM_RunicGrid gmRunicGrid = global::PBMessageSerializer.Read((global::PBMessage.GM_RunicGrid) null, reader);
            // EndSubItem closes the element's region and returns the reader to the outer message.
            // Without it, later outer fields would be read as if they belonged to the element.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmRunicGrid);
          }
          while (reader.TryReadFieldHeader(runicsField));
          continue;
        // Cases 3 to 6 follow the same steps as case 2 for statues, equip, cooling and drawBox,
        // each element read through its own Read overload inside its own sub-item.
        case 3:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          List<global::PBMessage.GM_RunicStatue> statues = obj.statues;
          if (statues == null)
            statues = new List<global::PBMessage.GM_RunicStatue>();
          int statuesField = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_RunicStatue> list = statues;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::PBMessage.GM_RunicStatue gmRunicStatue = global::PBMessageSerializer.Read((global::PBMessage.GM_RunicStatue) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmRunicStatue);
          }
          while (reader.TryReadFieldHeader(statuesField));
          continue;
        case 4:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          List<global::PBMessage.GM_RunicEquip> equip = obj.equip;
          if (equip == null)
            equip = new List<global::PBMessage.GM_RunicEquip>();
          int equipField = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_RunicEquip> list = equip;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::PBMessage.GM_RunicEquip gmRunicEquip = global::PBMessageSerializer.Read((global::PBMessage.GM_RunicEquip) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmRunicEquip);
          }
          while (reader.TryReadFieldHeader(equipField));
          continue;
        case 5:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          List<global::PBMessage.GM_RunicCooling> cooling = obj.cooling;
          if (cooling == null)
            cooling = new List<global::PBMessage.GM_RunicCooling>();
          int coolingField = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_RunicCooling> list = cooling;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::PBMessage.GM_RunicCooling gmRunicCooling = global::PBMessageSerializer.Read((global::PBMessage.GM_RunicCooling) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmRunicCooling);
          }
          while (reader.TryReadFieldHeader(coolingField));
          continue;
        case 6:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          List<global::PBMessage.GM_RunicDrawBox> drawBox = obj.drawBox;
          if (drawBox == null)
            drawBox = new List<global::PBMessage.GM_RunicDrawBox>();
          int drawBoxField = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_RunicDrawBox> list = drawBox;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::PBMessage.GM_RunicDrawBox gmRunicDrawBox = global::PBMessageSerializer.Read((global::PBMessage.GM_RunicDrawBox) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmRunicDrawBox);
          }
          while (reader.TryReadFieldHeader(drawBoxField));
          continue;
        default:
          // Unknown field numbers are copied into obj's extension data rather than skipped, which
          // is what lets Write reproduce them later.
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    // An empty message never enters the loop, so a null obj still comes back as a new default
    // instance rather than null. A non-null obj passed in is returned as it is.
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicPack()), reader);
    return obj;
  }

  /// <summary>
  /// race and grade are always written, while lv, exp and nextExp are written only when nonzero. A
  /// statue with zero level and experience therefore costs only fields 1 and 2 on the wire.
  /// </summary>
  private static void Write(global::PBMessage.GM_RunicStatue obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object)obj.GetType() != (object)typeof (global::PBMessage.GM_RunicStatue))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_RunicStatue), obj.GetType());
    int race = obj.race;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(race, writer);
    int grade = obj.grade;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
    int lv = obj.lv;
    // A zero lv is left out. A reader that finds no field 3 leaves lv at whatever value the
    // GM_RunicStatue constructor gave it.
    if (lv != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
    }
    int exp = obj.exp;
    if (exp != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
    }
    int nextExp = obj.nextExp;
    if (nextExp != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(nextExp, writer);
    }
    // Unknown fields kept from an earlier Read are written after the five known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads fields 1 to 5 into the matching int members. Fields the writer left out because they
  /// were zero are not assigned here.
  /// </summary>
  private static global::PBMessage.GM_RunicStatue Read(global::PBMessage.GM_RunicStatue obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      // The switch assigns each value by its field number, so the order of fields on the wire does
      // not affect the result.
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          obj.race = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          obj.grade = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          obj.lv = reader.ReadInt32();
          continue;
        case 4:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          obj.exp = reader.ReadInt32();
          continue;
        case 5:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          obj.nextExp = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_RunicStatue()), reader);
    return obj;
  }

  /// <summary>
  /// Writes type and scoreval as fields 1 and 2 unconditionally, so both appear even when zero.
  /// WriteInt32 encodes a negative value as a ten-byte varint.
  /// </summary>
  private static void Write(global::PBMessage.GM_ScoreChange obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_ScoreChange))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_ScoreChange), obj.GetType());
    int type = obj.type;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
    int scoreval = obj.scoreval;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(scoreval, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Uses the same loop as the other readers, with two known fields. A message carrying only
  /// unknown fields still yields an instance, with type and scoreval left at their constructed
  /// values.
  /// </summary>
  private static global::PBMessage.GM_ScoreChange Read(global::PBMessage.GM_ScoreChange obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ScoreChange()), reader);
          obj.type = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ScoreChange()), reader);
          obj.scoreval = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ScoreChange()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ScoreChange()), reader);
    return obj;
  }

  /// <summary>
  /// roleId always goes out as field 1, followed by one length-delimited field 2 for each
  /// GM_EquipInfo in durability.
  /// </summary>
  private static void Write(global::PBMessage.GM_SecondDurabilityReturn obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_SecondDurabilityReturn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_SecondDurabilityReturn), obj.GetType());
    int roleId = obj.roleId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
    List<global::PBMessage.GM_EquipInfo> durability = obj.durability;
    if (durability != null)
    {
      foreach (global::PBMessage.GM_EquipInfo gmEquipInfo in durability)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        // Here the token is scoped to each iteration, unlike the shared variable in the
        // GM_RunicPack writer. The start/end pairing is the same.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) gmEquipInfo, writer);
        global::PBMessageSerializer.Write(gmEquipInfo, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Handles one repeated field the same way the GM_RunicPack reader handles its lists. Consecutive
  /// field-2 entries are read in one do/while pass, each through the GM_EquipInfo reader inside its
  /// own sub-item.
  /// </summary>
  private static global::PBMessage.GM_SecondDurabilityReturn Read(global::PBMessage.GM_SecondDurabilityReturn obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SecondDurabilityReturn()), reader);
          obj.roleId = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SecondDurabilityReturn()), reader);
          List<global::PBMessage.GM_EquipInfo> durability = obj.durability;
          if (durability == null)
            durability = new List<global::PBMessage.GM_EquipInfo>();
          // As in the other list cases, a field 2 separated from the previous run by another field
          // re-enters this case and starts a new run from obj.durability.
          int fieldNumber = reader.FieldNumber;
          do
          {
            List<global::PBMessage.GM_EquipInfo> list = durability;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::PBMessage.GM_EquipInfo gmEquipInfo = global::PBMessageSerializer.Read((global::PBMessage.GM_EquipInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(gmEquipInfo);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SecondDurabilityReturn()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SecondDurabilityReturn()), reader);
    return obj;
  }

  /// <summary>
  /// Mixes always-written ints (roleId, areaId, channel) with guarded fields. Strings go out only
  /// when non-null and non-empty, vip and the audio ints only when nonzero, and the byte array
  /// whenever it is non-null.
  /// </summary>
  private static void Write(global::PBMessage.GM_SendAudio obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_SendAudio))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_SendAudio), obj.GetType());
    int roleId = obj.roleId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
    int areaId = obj.areaId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(areaId, writer);
    string audioInfo = obj.audioInfo;
    // Null and empty strings are both treated as absent, so the reader cannot tell them apart and
    // leaves audioInfo at its constructed value in either case.
    if (audioInfo != null && audioInfo != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(audioInfo, writer);
    }
    // channel sits between two optional strings but is written unconditionally, so field 4 is
    // always present.
    int channel = obj.channel;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(channel, writer);
    string receName = obj.receName;
    if (receName != null && receName != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(receName, writer);
    }
    // vip is unsigned and written with WriteUInt32. A value of 0 is omitted, like the other
    // guarded numbers.
    uint vip = obj.vip;
    if (vip != 0U)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(vip, writer);
    }
    string sendname = obj.sendname;
    if (sendname != null && sendname != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(sendname, writer);
    }
    int audioLength = obj.audioLength;
    if (audioLength != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(audioLength, writer);
    }
    int audioGmid = obj.audioGmid;
    if (audioGmid != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(audioGmid, writer);
    }
    int audioSecond = obj.audioSecond;
    if (audioSecond != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(audioSecond, writer);
    }
    byte[] audioconnect = obj.audioconnect;
    // Only null is checked, so an empty array is still written as field 11 with a zero length
    // prefix.
    if (audioconnect != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteBytes(audioconnect, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads eleven known fields. Strings pass through one shared text variable that serves only as a
  /// staging slot and carries nothing between cases.
  /// </summary>
  private static global::PBMessage.GM_SendAudio Read(global::PBMessage.GM_SendAudio obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    string text;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.roleId = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.areaId = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          text = reader.ReadString();
          // A null result does not overwrite audioInfo, so the value set before reading stays in
          // place. The same guard applies to receName and sendname.
          if (text != null)
          {
            obj.audioInfo = text;
            continue;
          }
          continue;
        case 4:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.channel = reader.ReadInt32();
          continue;
        case 5:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          text = reader.ReadString();
          if (text != null)
          {
            obj.receName = text;
            continue;
          }
          continue;
        case 6:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          // The unsigned read matches the WriteUInt32 used for vip in the writer.
          uint vip = reader.ReadUInt32();
          obj.vip = vip;
          continue;
        case 7:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          text = reader.ReadString();
          if (text != null)
          {
            obj.sendname = text;
            continue;
          }
          continue;
        case 8:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.audioLength = reader.ReadInt32();
          continue;
        case 9:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.audioGmid = reader.ReadInt32();
          continue;
        case 10:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          obj.audioSecond = reader.ReadInt32();
          continue;
        case 11:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          // Passes the current audioconnect to AppendBytes, so a repeated field 11, or an array
          // already present on a reused obj, is extended by the new bytes rather than replaced.
          byte[] numArray = global::ProtoBuf.ProtoReader.AppendBytes(obj.audioconnect, reader);
          if (numArray != null)
          {
            obj.audioconnect = numArray;
            continue;
          }
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_SendAudio()), reader);
    return obj;
  }

  /// <summary>
  /// Writes time_t as a 64-bit varint in field 1, always, even when it is 0.
  /// </summary>
  private static void Write(global::PBMessage.GM_ServerTime_t obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_ServerTime_t))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_ServerTime_t), obj.GetType());
    long num = obj.time_t;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // Varint encoding stores 7 bits per byte. For example, 300 becomes the two bytes 0xAC 0x02,
    // while any negative long takes ten bytes.
    global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads the single long field. A message without field 1 returns an instance whose time_t is
  /// whatever the constructor set.
  /// </summary>
  private static global::PBMessage.GM_ServerTime_t Read(global::PBMessage.GM_ServerTime_t obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTime_t()), reader);
          long time = reader.ReadInt64();
          obj.time_t = time;
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTime_t()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTime_t()), reader);
    return obj;
  }

  /// <summary>
  /// Uses the same layout as GM_ServerTime_t, with servertime as field 1 written unconditionally as
  /// a 64-bit varint.
  /// </summary>
  private static void Write(global::PBMessage.GM_ServerTimeReturn obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_ServerTimeReturn))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_ServerTimeReturn), obj.GetType());
    long num = obj.servertime;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }

  /// <summary>
  /// Mirrors the GM_ServerTime_t reader. Any field other than 1 goes into the object's extension
  /// data.
  /// </summary>
  private static global::PBMessage.GM_ServerTimeReturn Read(global::PBMessage.GM_ServerTimeReturn obj, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTimeReturn()), reader);
          long serverTime = reader.ReadInt64();
          obj.servertime = serverTime;
          continue;
        default:
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTimeReturn()), reader);
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = new global::PBMessage.GM_ServerTimeReturn()), reader);
    return obj;
  }

  /// <summary>
  /// Writes roleID, mosterID and playerType as unsigned varint fields 1 to 3, each unconditionally,
  /// then any extension data.
  /// </summary>
  private static void Write(global::PBMessage.GM_SetAttack obj, global::ProtoBuf.ProtoWriter writer) {
    if ((object) obj.GetType() != (object) typeof (global::PBMessage.GM_SetAttack))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_SetAttack), obj.GetType());
    uint roleId = obj.roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    // WriteUInt32 emits the value as a plain varint, so any value up to 127, including 0, takes
    // one byte after the header.
    global::ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
    uint mosterId = obj.mosterID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(mosterId, writer);
    uint playerType = obj.playerType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt32(playerType, writer);
    // Extension data comes last here, as in every writer in this file, so unknown fields follow
    // the known ones on the wire.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, writer);
  }
}
