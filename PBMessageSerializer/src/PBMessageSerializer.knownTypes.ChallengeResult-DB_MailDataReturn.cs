/*
 * Converts PBMessage types to and from the protobuf wire format by hand, with one Write and one
 * Read overload per type, inside a serializer derived from TypeModel. Each Write first rejects
 * subclasses. It then emits tagged fields in ascending field number and ends by re-emitting any
 * extension data kept from earlier reads. Each Read loops over field headers until the reader
 * reports the end of the current message, creating its target object lazily and sending unknown
 * fields into extension data. The Return types embed lists of the simpler records by calling those
 * records' Write and Read overloads inside length-prefixed sub-items that tokens open and close.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

// Serializer code for PBMessage
public sealed partial class PBMessageSerializer : TypeModel
{
  /// <summary>
  /// Maps a Type to an int key. Being static and readonly, it is shared by every use of the class
  /// and can only be assigned by a static initializer or static constructor.
  /// </summary>
  private static readonly Dictionary<Type, int> knownTypes;

  /// <summary>
  /// Writes result as field 1 with varint encoding, even when it is 0. The header byte is (1
  /// &lt;&lt; 3) | 0 = 0x08, so a result of 5 goes out as the bytes 08 05.
  /// </summary>
  private static void Write(ChallengeResult obj, ProtoWriter writer)
  {
    // Exact-type check: this fixed layout covers only the members of ChallengeResult itself, so a
    // subclass instance makes ThrowUnexpectedSubtype run instead of being written in part.
    if ((object) obj.GetType() != typeof (ChallengeResult))
      ThrowUnexpectedSubtype(typeof (ChallengeResult), obj.GetType());
    uint num = obj.result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(num, writer);
    // Replays the fields held in the object's extension data, such as unknown fields collected by
    // Read. Data this layout does not know therefore survives a read-then-write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Fills obj, or a new instance when obj is null. ReadFieldHeader returns 0 at the end of the
  /// message or of the enclosing sub-item, and that ends the loop. Example: the bytes 08 07 set
  /// result to 7, while empty input still yields a new ChallengeResult holding its default result.
  /// </summary>
  private static ChallengeResult Read(ChallengeResult obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        // The object is created only when the first field arrives and is registered with
        // NoteObject before any member is set. The reader therefore tracks the same instance that
        // is finally returned.
        if (obj == null)
        {
          ChallengeResult challengeResult = new ChallengeResult();
          ProtoReader.NoteObject((object) challengeResult, source);
          obj = challengeResult;
        }
        // If field 1 appears more than once, each occurrence overwrites result, so the last value
        // read wins.
        uint num = source.ReadUInt32();
        obj.result = num;
      }
      else
      {
        // Any other field number also forces creation, because the unknown data needs an
        // IExtensible to be stored on.
        if (obj == null)
        {
          ChallengeResult challengeResult = new ChallengeResult();
          ProtoReader.NoteObject((object) challengeResult, source);
          obj = challengeResult;
        }
        // Stores the unrecognised field in the object's extension data instead of skipping it, so
        // the Write above can emit it again.
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    // Handles input with no fields at all: the caller still gets a registered, non-null instance
    // rather than null.
    if (obj == null)
    {
      ChallengeResult challengeResult = new ChallengeResult();
      ProtoReader.NoteObject((object) challengeResult, source);
      obj = challengeResult;
    }
    return obj;
  }

  /// <summary>
  /// Always writes all three fields, even at zero: m_ganggmid as a 64-bit varint, then m_blessid
  /// and m_blesscount as 32-bit varints under headers 0x10 and 0x18. A negative int such as -1 is
  /// sign-extended by WriteInt32, as protobuf int32 requires, so it takes ten bytes.
  /// </summary>
  private static void Write(DB_GangBlessManagerInfo obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GangBlessManagerInfo))
      ThrowUnexpectedSubtype(typeof (DB_GangBlessManagerInfo), obj.GetType());
    long num1 = obj.m_ganggmid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(num1, writer);
    int num2 = obj.m_blessid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    int num3 = obj.m_blesscount;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num3, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Uses the same lazily creating loop as the ChallengeResult reader, with three known fields.
  /// Fields may arrive in any order, and a repeated field number overwrites the earlier value.
  /// </summary>
  private static DB_GangBlessManagerInfo Read(DB_GangBlessManagerInfo obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GangBlessManagerInfo blessManagerInfo = new DB_GangBlessManagerInfo();
          ProtoReader.NoteObject((object) blessManagerInfo, source);
          obj = blessManagerInfo;
        }
        // Field 1 is read as 64-bit, matching the WriteInt64 used by the writer. Reading it with a
        // 32-bit call would reject or truncate large values.
        long num = source.ReadInt64();
        obj.m_ganggmid = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_GangBlessManagerInfo blessManagerInfo = new DB_GangBlessManagerInfo();
          ProtoReader.NoteObject((object) blessManagerInfo, source);
          obj = blessManagerInfo;
        }
        int num = source.ReadInt32();
        obj.m_blessid = num;
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          DB_GangBlessManagerInfo blessManagerInfo = new DB_GangBlessManagerInfo();
          ProtoReader.NoteObject((object) blessManagerInfo, source);
          obj = blessManagerInfo;
        }
        int num = source.ReadInt32();
        obj.m_blesscount = num;
      }
      else
      {
        if (obj == null)
        {
          DB_GangBlessManagerInfo blessManagerInfo = new DB_GangBlessManagerInfo();
          ProtoReader.NoteObject((object) blessManagerInfo, source);
          obj = blessManagerInfo;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GangBlessManagerInfo blessManagerInfo = new DB_GangBlessManagerInfo();
      ProtoReader.NoteObject((object) blessManagerInfo, source);
      obj = blessManagerInfo;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_count as field 1, then every element of m_data as a separate field 2 entry. m_count
  /// comes straight from the member and is not computed from the list. A null m_data writes no
  /// field 2 at all.
  /// </summary>
  private static void Write(DB_GangBlessManagerReturn obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GangBlessManagerReturn))
      ThrowUnexpectedSubtype(typeof (DB_GangBlessManagerReturn), obj.GetType());
    int num1 = obj.m_count;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    if (obj.m_data != null)
    {
      foreach (DB_GangBlessManagerInfo data in obj.m_data)
      {
        // Field 2 with WireType.String has the header (2 << 3) | 2 = 0x12. StartSubItem and
        // EndSubItem wrap the nested Write so its bytes receive a length prefix, and each token
        // must be closed before the next element is started.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) data, writer);
        // Calls the DB_GangBlessManagerInfo overload, which repeats the exact-type check for every
        // element.
        PBMessageSerializer.Write(data, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads m_count from field 1 and a run of DB_GangBlessManagerInfo sub-items from field 2.
  /// Unknown fields go to extension data, as in the simpler readers.
  /// </summary>
  private static DB_GangBlessManagerReturn Read(DB_GangBlessManagerReturn obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GangBlessManagerReturn blessManagerReturn = new DB_GangBlessManagerReturn();
          ProtoReader.NoteObject((object) blessManagerReturn, source);
          obj = blessManagerReturn;
        }
        int num = source.ReadInt32();
        obj.m_count = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_GangBlessManagerReturn blessManagerReturn = new DB_GangBlessManagerReturn();
          ProtoReader.NoteObject((object) blessManagerReturn, source);
          obj = blessManagerReturn;
        }
        // When obj already holds a list, new elements are appended after its existing entries.
        List<DB_GangBlessManagerInfo> gangBlessManagerInfoList = obj.m_data;
        if (gangBlessManagerInfoList == null)
          gangBlessManagerInfoList = new List<DB_GangBlessManagerInfo>();
        // Reads one element per pass. The token confines the nested Read to that element's length,
        // and TryReadFieldHeader consumes the next header only if it is field 2 again. Consecutive
        // elements are thus read here, without a trip back through the outer loop.
        do
        {
          List<DB_GangBlessManagerInfo> obj1 = gangBlessManagerInfoList;
          SubItemToken token = ProtoReader.StartSubItem(source);
          // Passing null makes the nested Read create a fresh DB_GangBlessManagerInfo for each
          // element, so no two elements share an instance.
          DB_GangBlessManagerInfo blessManagerInfo = PBMessageSerializer.Read((DB_GangBlessManagerInfo) null, source);
          ProtoReader.EndSubItem(token, source);
          obj1.Add(blessManagerInfo);
        }
        while (source.TryReadFieldHeader(field));
      }
      else
      {
        if (obj == null)
        {
          DB_GangBlessManagerReturn blessManagerReturn = new DB_GangBlessManagerReturn();
          ProtoReader.NoteObject((object) blessManagerReturn, source);
          obj = blessManagerReturn;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GangBlessManagerReturn blessManagerReturn = new DB_GangBlessManagerReturn();
      ProtoReader.NoteObject((object) blessManagerReturn, source);
      obj = blessManagerReturn;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_roleId as field 1 with header 0x08, even when it is 0, followed by any extension
  /// data.
  /// </summary>
  private static void Write(DB_GangBlessRequest obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GangBlessRequest))
      ThrowUnexpectedSubtype(typeof (DB_GangBlessRequest), obj.GetType());
    int num = obj.m_roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Single known field: field 1 sets m_roleId, and every other field goes to extension data. An
  /// empty message returns a new instance.
  /// </summary>
  private static DB_GangBlessRequest Read(DB_GangBlessRequest obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GangBlessRequest gangBlessRequest = new DB_GangBlessRequest();
          ProtoReader.NoteObject((object) gangBlessRequest, source);
          obj = gangBlessRequest;
        }
        int num = source.ReadInt32();
        obj.m_roleId = num;
      }
      else
      {
        if (obj == null)
        {
          DB_GangBlessRequest gangBlessRequest = new DB_GangBlessRequest();
          ProtoReader.NoteObject((object) gangBlessRequest, source);
          obj = gangBlessRequest;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GangBlessRequest gangBlessRequest = new DB_GangBlessRequest();
      ProtoReader.NoteObject((object) gangBlessRequest, source);
      obj = gangBlessRequest;
    }
    return obj;
  }

  /// <summary>
  /// Unlike the other writers in this class, this one omits fields 2 to 5 when their value is zero,
  /// while m_roleId is always written. Example: m_roleId 3, m_blesscount 2 and all others 0 produce
  /// 08 03 20 02, because field 4 with wire type Variant has the header (4 &lt;&lt; 3) | 0 = 0x20.
  /// </summary>
  private static void Write(DB_GangBlessReturn obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GangBlessReturn))
      ThrowUnexpectedSubtype(typeof (DB_GangBlessReturn), obj.GetType());
    int num1 = obj.m_roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    // m_gmid and m_ganggmid are 64-bit, so they use WriteInt64. Zero is tested with the long
    // literal 0L.
    long num2 = obj.m_gmid;
    if (num2 != 0L)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(num2, writer);
    }
    long num3 = obj.m_ganggmid;
    if (num3 != 0L)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(num3, writer);
    }
    int num4 = obj.m_blesscount;
    if (num4 != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num4, writer);
    }
    int num5 = obj.m_blessstate;
    if (num5 != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(num5, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// A field skipped by the writer because it was zero is simply absent, so the matching member
  /// keeps whatever obj held before. With a null obj, that is whatever a new DB_GangBlessReturn
  /// holds.
  /// </summary>
  private static DB_GangBlessReturn Read(DB_GangBlessReturn obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        int num = source.ReadInt32();
        obj.m_roleId = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        // Fields 2 and 3 are read with ReadInt64 to match the 64-bit writes, and fields 4 and 5
        // with ReadInt32.
        long num = source.ReadInt64();
        obj.m_gmid = num;
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        long num = source.ReadInt64();
        obj.m_ganggmid = num;
      }
      else if (field == 4)
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        int num = source.ReadInt32();
        obj.m_blesscount = num;
      }
      else if (field == 5)
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        int num = source.ReadInt32();
        obj.m_blessstate = num;
      }
      else
      {
        if (obj == null)
        {
          DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
          ProtoReader.NoteObject((object) gangBlessReturn, source);
          obj = gangBlessReturn;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GangBlessReturn gangBlessReturn = new DB_GangBlessReturn();
      ProtoReader.NoteObject((object) gangBlessReturn, source);
      obj = gangBlessReturn;
    }
    return obj;
  }

  /// <summary>
  /// Always writes m_time as field 1. The three strings go out as length-delimited fields 2 to 4,
  /// only when non-null. A null string therefore looks the same on the wire as a field that was
  /// never set.
  /// </summary>
  private static void Write(DB_GlobalMail obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GlobalMail))
      ThrowUnexpectedSubtype(typeof (DB_GlobalMail), obj.GetType());
    int num1 = obj.m_time;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    if (obj.m_name != null)
    {
      string str = obj.m_name;
      // Strings use WireType.String, header (2 << 3) | 2 = 0x12 for m_name. WriteString adds the
      // length prefix itself, so no sub-item token is needed.
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    if (obj.m_subject != null)
    {
      string str = obj.m_subject;
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    if (obj.m_item != null)
    {
      string str = obj.m_item;
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads m_time and the three strings. Any missing string field leaves the member as it was in
  /// obj or in a new instance.
  /// </summary>
  private static DB_GlobalMail Read(DB_GlobalMail obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
          ProtoReader.NoteObject((object) dbGlobalMail, source);
          obj = dbGlobalMail;
        }
        int num = source.ReadInt32();
        obj.m_time = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
          ProtoReader.NoteObject((object) dbGlobalMail, source);
          obj = dbGlobalMail;
        }
        string str = source.ReadString();
        // A null result from ReadString leaves m_name untouched instead of clearing it. The same
        // guard protects m_subject and m_item below.
        if (str != null)
          obj.m_name = str;
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
          ProtoReader.NoteObject((object) dbGlobalMail, source);
          obj = dbGlobalMail;
        }
        string str = source.ReadString();
        if (str != null)
          obj.m_subject = str;
      }
      else if (field == 4)
      {
        if (obj == null)
        {
          DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
          ProtoReader.NoteObject((object) dbGlobalMail, source);
          obj = dbGlobalMail;
        }
        string str = source.ReadString();
        if (str != null)
          obj.m_item = str;
      }
      else
      {
        if (obj == null)
        {
          DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
          ProtoReader.NoteObject((object) dbGlobalMail, source);
          obj = dbGlobalMail;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GlobalMail dbGlobalMail = new DB_GlobalMail();
      ProtoReader.NoteObject((object) dbGlobalMail, source);
      obj = dbGlobalMail;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_globalcount as field 1, even when it is zero, then any extension data.
  /// </summary>
  private static void Write(DB_GlobalMailCount obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GlobalMailCount))
      ThrowUnexpectedSubtype(typeof (DB_GlobalMailCount), obj.GetType());
    int num = obj.m_globalcount;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Same single-field pattern as the request readers: field 1 sets m_globalcount, and other
  /// numbers are kept as extension data.
  /// </summary>
  private static DB_GlobalMailCount Read(DB_GlobalMailCount obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GlobalMailCount globalMailCount = new DB_GlobalMailCount();
          ProtoReader.NoteObject((object) globalMailCount, source);
          obj = globalMailCount;
        }
        int num = source.ReadInt32();
        obj.m_globalcount = num;
      }
      else
      {
        if (obj == null)
        {
          DB_GlobalMailCount globalMailCount = new DB_GlobalMailCount();
          ProtoReader.NoteObject((object) globalMailCount, source);
          obj = globalMailCount;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GlobalMailCount globalMailCount = new DB_GlobalMailCount();
      ProtoReader.NoteObject((object) globalMailCount, source);
      obj = globalMailCount;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_count as field 1, then each DB_GlobalMail in m_maildatas as its own length-prefixed
  /// field 2 sub-item. The count is written as stored and is not taken from the list length. A null
  /// list contributes nothing.
  /// </summary>
  private static void Write(DB_GlobalMailReturn obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_GlobalMailReturn))
      ThrowUnexpectedSubtype(typeof (DB_GlobalMailReturn), obj.GetType());
    int num = obj.m_count;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    if (obj.m_maildatas != null)
    {
      foreach (DB_GlobalMail maildata in obj.m_maildatas)
      {
        // Every element repeats the 0x12 header, because repeated message fields in protobuf are
        // never packed.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) maildata, writer);
        PBMessageSerializer.Write(maildata, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads m_count and a run of DB_GlobalMail sub-items, with the same lazy creation and extension
  /// handling as the other Return readers.
  /// </summary>
  private static DB_GlobalMailReturn Read(DB_GlobalMailReturn obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_GlobalMailReturn globalMailReturn = new DB_GlobalMailReturn();
          ProtoReader.NoteObject((object) globalMailReturn, source);
          obj = globalMailReturn;
        }
        int num = source.ReadInt32();
        obj.m_count = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_GlobalMailReturn globalMailReturn = new DB_GlobalMailReturn();
          ProtoReader.NoteObject((object) globalMailReturn, source);
          obj = globalMailReturn;
        }
        // When obj already holds a list, new mails are appended after the existing ones.
        List<DB_GlobalMail> dbGlobalMailList = obj.m_maildatas;
        if (dbGlobalMailList == null)
          dbGlobalMailList = new List<DB_GlobalMail>();
        // The loop keeps reading while the next header is field 2 again. A different field number
        // ends the run and is handled by the outer loop on its next pass.
        do
        {
          List<DB_GlobalMail> obj1 = dbGlobalMailList;
          SubItemToken token = ProtoReader.StartSubItem(source);
          // Each mail is read into a fresh instance inside its own sub-item token. An inner
          // end-of-message, where ReadFieldHeader returns 0, stops only that mail's fields.
          DB_GlobalMail dbGlobalMail = PBMessageSerializer.Read((DB_GlobalMail) null, source);
          ProtoReader.EndSubItem(token, source);
          obj1.Add(dbGlobalMail);
        }
        while (source.TryReadFieldHeader(field));
      }
      else
      {
        if (obj == null)
        {
          DB_GlobalMailReturn globalMailReturn = new DB_GlobalMailReturn();
          ProtoReader.NoteObject((object) globalMailReturn, source);
          obj = globalMailReturn;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_GlobalMailReturn globalMailReturn = new DB_GlobalMailReturn();
      ProtoReader.NoteObject((object) globalMailReturn, source);
      obj = globalMailReturn;
    }
    return obj;
  }

  /// <summary>
  /// Writes seven fields. The numeric ones, 1 to 4, are always written: m_mailgmid as 64-bit and
  /// m_state, m_source and m_time as 32-bit varints. The strings, 5 to 7, are written only when
  /// non-null.
  /// </summary>
  private static void Write(DB_MailData obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_MailData))
      ThrowUnexpectedSubtype(typeof (DB_MailData), obj.GetType());
    long num1 = obj.m_mailgmid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(num1, writer);
    int num2 = obj.m_state;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num2, writer);
    int num3 = obj.m_source;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num3, writer);
    int num4 = obj.m_time;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num4, writer);
    if (obj.m_name != null)
    {
      string str = obj.m_name;
      // Field 5 with wire type String has the header (5 << 3) | 2 = 0x2A. Fields 6 and 7 follow as
      // 0x32 and 0x3A.
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    if (obj.m_subject != null)
    {
      string str = obj.m_subject;
      ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    if (obj.m_item != null)
    {
      string str = obj.m_item;
      ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Reads up to seven known fields in any order, creating the object on the first one. Fields 5 to
  /// 7 keep the current value when ReadString returns null, and any unknown field number goes to
  /// extension data.
  /// </summary>
  private static DB_MailData Read(DB_MailData obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        // m_mailgmid is the only 64-bit member of DB_MailData, matching the WriteInt64 in the
        // writer.
        long num = source.ReadInt64();
        obj.m_mailgmid = num;
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        int num = source.ReadInt32();
        obj.m_state = num;
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        int num = source.ReadInt32();
        obj.m_source = num;
      }
      else if (field == 4)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        int num = source.ReadInt32();
        obj.m_time = num;
      }
      else if (field == 5)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        string str = source.ReadString();
        if (str != null)
          obj.m_name = str;
      }
      else if (field == 6)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        string str = source.ReadString();
        if (str != null)
          obj.m_subject = str;
      }
      else if (field == 7)
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        string str = source.ReadString();
        if (str != null)
          obj.m_item = str;
      }
      else
      {
        if (obj == null)
        {
          DB_MailData dbMailData = new DB_MailData();
          ProtoReader.NoteObject((object) dbMailData, source);
          obj = dbMailData;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_MailData dbMailData = new DB_MailData();
      ProtoReader.NoteObject((object) dbMailData, source);
      obj = dbMailData;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_roleId as field 1, even when it is 0, then any extension data.
  /// </summary>
  private static void Write(DB_MailDataRequest obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_MailDataRequest))
      ThrowUnexpectedSubtype(typeof (DB_MailDataRequest), obj.GetType());
    int num = obj.m_roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Single known field: field 1 sets m_roleId, and every other field goes to extension data. An
  /// empty message returns a new instance.
  /// </summary>
  private static DB_MailDataRequest Read(DB_MailDataRequest obj, ProtoReader source)
  {
    int field;
    while ((field = source.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          DB_MailDataRequest mailDataRequest = new DB_MailDataRequest();
          ProtoReader.NoteObject((object) mailDataRequest, source);
          obj = mailDataRequest;
        }
        int num = source.ReadInt32();
        obj.m_roleId = num;
      }
      else
      {
        if (obj == null)
        {
          DB_MailDataRequest mailDataRequest = new DB_MailDataRequest();
          ProtoReader.NoteObject((object) mailDataRequest, source);
          obj = mailDataRequest;
        }
        source.AppendExtensionData((IExtensible) obj);
      }
    }
    if (obj == null)
    {
      DB_MailDataRequest mailDataRequest = new DB_MailDataRequest();
      ProtoReader.NoteObject((object) mailDataRequest, source);
      obj = mailDataRequest;
    }
    return obj;
  }

  /// <summary>
  /// Writes m_roleId as field 1, then each element of m_mailData as a length-prefixed field 2
  /// sub-item through the DB_MailData writer. A null list leaves only the role id and any extension
  /// data.
  /// </summary>
  private static void Write(DB_MailDataReturn obj, ProtoWriter writer)
  {
    if ((object) obj.GetType() != typeof (DB_MailDataReturn))
      ThrowUnexpectedSubtype(typeof (DB_MailDataReturn), obj.GetType());
    int num = obj.m_roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    if (obj.m_mailData != null)
    {
      foreach (DB_MailData mailDatum in obj.m_mailData)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // The token from StartSubItem must be closed by EndSubItem, which fills in the element's
        // length prefix after the nested Write has produced its bytes.
        SubItemToken token = ProtoWriter.StartSubItem((object) mailDatum, writer);
        PBMessageSerializer.Write(mailDatum, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }
}
