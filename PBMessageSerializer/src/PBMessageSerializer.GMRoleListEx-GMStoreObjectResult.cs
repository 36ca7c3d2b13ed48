/*
 * Serializes and deserializes a group of protobuf message types, with one static Write and one
 * static Read per type, each working field by field on protobuf field numbers. Write emits fields
 * in ascending field-number order, skipping some when they are null or zero, and then re-emits any
 * unknown fields stored on the message. Read loops over field headers until the current message
 * ends, creating the target object when first needed so that a null argument still yields an
 * instance. Nested and repeated message fields are framed with StartSubItem/EndSubItem and handed
 * to the matching overload: GMRoleListEx calls into GMRoleSimpleInfEx, which calls into
 * GMEquipInfo, and GMRoleLogin calls into GMLogServerInfo.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fields 1 and 2 are always written, even when zero, while fields 4 and 5 are skipped when zero;
  /// the reader then leaves those members untouched.
  /// </summary>
  private static void Write(PBMessage.GMRoleListEx a, ProtoWriter b)
  {
    // Only the exact type is accepted; for a derived instance, ThrowUnexpectedSubtype throws
    // instead of writing it as its base type.
    if (a.GetType() != typeof (PBMessage.GMRoleListEx))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleListEx), a.GetType());
    int num1 = a.m_Account;
    // The header for field 1 as a varint is (1 << 3) | 0 = 8, so m_Account = 5 goes out as the
    // bytes 0x08 0x05; a negative Int32 takes ten bytes because the varint is sign-extended to 64
    // bits.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(num1, b);
    int num2 = a.m_Count;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(num2, b);
    List<PBMessage.GMRoleSimpleInfEx> mRoleSimpleInf = a.m_RoleSimpleInf;
    // A null list and an empty list both write nothing, so they cannot be told apart after a round
    // trip.
    if (mRoleSimpleInf != null)
    {
      using (List<PBMessage.GMRoleSimpleInfEx>.Enumerator enumerator = mRoleSimpleInf.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          PBMessage.GMRoleSimpleInfEx gmRoleSimpleInfEx = enumerator.Current;
          // Each element gets its own length-delimited field-3 header, (3 << 3) | 2 = 26, so the
          // elements are not packed, and list order is wire order.
          ProtoWriter.WriteFieldHeader(3, WireType.String, b);
          // StartSubItem and EndSubItem bracket the nested write so the writer can produce the
          // element's length prefix; the token must go back to the matching EndSubItem.
          SubItemToken token = ProtoWriter.StartSubItem((object) gmRoleSimpleInfEx, b);
          PBMessageSerializer.Write(gmRoleSimpleInfEx, b);
          ProtoWriter.EndSubItem(token, b);
        }
      }
    }
    int communid = a.communid;
    // Zero counts as absent here: communid, and m_Area below, are written only when non-zero.
    if (communid != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
      ProtoWriter.WriteInt32(communid, b);
    }
    int num3 = a.m_Area;
    if (num3 != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
      ProtoWriter.WriteInt32(num3, b);
    }
    // Re-emits unknown fields that Read stored on the message through IExtensible, so fields this
    // code does not know survive a read-then-write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// Merges the fields from the stream into a, or into a new instance when a is null; members whose
  /// fields are absent keep their current values, and for a scalar field that appears twice, the
  /// later value wins.
  /// </summary>
  private static PBMessage.GMRoleListEx Read(PBMessage.GMRoleListEx a, ProtoReader b)
  {
    int num1;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop; otherwise the field number picks the case.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      int num2;
      switch (num1)
      {
        case 1:
          // Each case creates the instance on demand, so a null argument is replaced on the first
          // field, and NoteObject registers the new object with the reader as soon as it exists.
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_Account = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_Count = num2;
          continue;
        // This repeated message field reads each occurrence as a length-delimited sub-message
        // through the GMRoleSimpleInfEx overload with a null target, so each element is a newly
        // created object.
        case 3:
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          List<PBMessage.GMRoleSimpleInfEx> gmRoleSimpleInfExList = a.m_RoleSimpleInf;
          if (gmRoleSimpleInfExList == null)
            gmRoleSimpleInfExList = new List<PBMessage.GMRoleSimpleInfEx>();
          // Saving the field number lets TryReadFieldHeader consume the next header only when it
          // repeats field 3; any other header is left for ReadFieldHeader in the outer loop. For
          // example, three consecutive field-3 entries make the do-while run three times.
          int fieldNumber1 = b.FieldNumber;
          do
          {
            List<PBMessage.GMRoleSimpleInfEx> src = gmRoleSimpleInfExList;
            SubItemToken token = ProtoReader.StartSubItem(b);
            PBMessage.GMRoleSimpleInfEx gmRoleSimpleInfEx = PBMessageSerializer.Read((PBMessage.GMRoleSimpleInfEx) null, b);
            ProtoReader.EndSubItem(token, b);
            src.Add(gmRoleSimpleInfEx);
          }
          while (b.TryReadFieldHeader(fieldNumber1));
          continue;
        case 4:
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.communid = num2;
          continue;
        case 5:
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_Area = num2;
          continue;
        // Unknown field numbers are not discarded but copied into the message's extension data,
        // which Write appends back later.
        default:
          if (a == null)
          {
            PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    // An empty body never enters the switch, so the instance is created here and the method does
    // not return null.
    if (a == null)
    {
      PBMessage.GMRoleListEx instance = new PBMessage.GMRoleListEx();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Both ints are written unconditionally, so zero values still cost two bytes each: a one-byte
  /// header plus the single varint byte 0x00.
  /// </summary>
  private static void Write(PBMessage.GMRoleListRequest a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMRoleListRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleListRequest), a.GetType());
    int mAccountId = a.m_accountID;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(mAccountId, b);
    int mArea = a.m_area;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(mArea, b);
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// Same read loop for two int fields; if field 1 repeats, m_accountID ends up with the later
  /// value.
  /// </summary>
  private static PBMessage.GMRoleListRequest Read(PBMessage.GMRoleListRequest a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      int num2;
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMRoleListRequest instance = new PBMessage.GMRoleListRequest();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_accountID = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMRoleListRequest instance = new PBMessage.GMRoleListRequest();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_area = num2;
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMRoleListRequest instance = new PBMessage.GMRoleListRequest();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMRoleListRequest instance = new PBMessage.GMRoleListRequest();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// The two ints are always written, and the string m_randstr and the nested m_info only when they
  /// are non-null.
  /// </summary>
  private static void Write(PBMessage.GMRoleLogin a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMRoleLogin))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleLogin), a.GetType());
    int mAccountId = a.m_AccountID;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(mAccountId, b);
    int mRoleId = a.m_RoleID;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(mRoleId, b);
    string mRandstr = a.m_randstr;
    if (mRandstr != null)
    {
      // Strings use the length-delimited wire type: header (3 << 3) | 2 = 26, then a length prefix
      // and the UTF-8 bytes.
      ProtoWriter.WriteFieldHeader(3, WireType.String, b);
      ProtoWriter.WriteString(mRandstr, b);
    }
    PBMessage.GMLogServerInfo mInfo = a.m_info;
    if (mInfo != null)
    {
      // m_info is a single nested message, framed by StartSubItem/EndSubItem and written by the
      // GMLogServerInfo overload.
      ProtoWriter.WriteFieldHeader(4, WireType.String, b);
      SubItemToken token = ProtoWriter.StartSubItem((object) mInfo, b);
      PBMessageSerializer.Write(mInfo, b);
      ProtoWriter.EndSubItem(token, b);
    }
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  private static PBMessage.GMRoleLogin Read(PBMessage.GMRoleLogin a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num2 = b.ReadInt32();
          a.m_AccountID = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num3 = b.ReadInt32();
          a.m_RoleID = num3;
          continue;
        case 3:
          if (a == null)
          {
            PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // A null read result leaves m_randstr as it was instead of clearing it.
          string str = b.ReadString();
          if (str != null)
          {
            a.m_randstr = str;
            continue;
          }
          continue;
        case 4:
          if (a == null)
          {
            PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // The current m_info is passed in as the target, so a second field-4 occurrence merges
          // into the existing object; the result is assigned only when it is non-null.
          PBMessage.GMLogServerInfo instance1 = a.m_info;
          SubItemToken token = ProtoReader.StartSubItem(b);
          PBMessage.GMLogServerInfo gmLogServerInfo = PBMessageSerializer.Read(instance1, b);
          ProtoReader.EndSubItem(token, b);
          PBMessage.GMLogServerInfo gmLogServerInfo1 = gmLogServerInfo;
          if (gmLogServerInfo1 != null)
          {
            a.m_info = gmLogServerInfo1;
            continue;
          }
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMRoleLogin instance = new PBMessage.GMRoleLogin();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// A single-field message: m_RoleProfession is field 1 and is written even when zero.
  /// </summary>
  private static void Write(PBMessage.GMRoleNameRequest a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMRoleNameRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleNameRequest), a.GetType());
    int mRoleProfession = a.m_RoleProfession;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(mRoleProfession, b);
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// A body with no fields returns a new instance, with m_RoleProfession left at the value the
  /// constructor gives it.
  /// </summary>
  private static PBMessage.GMRoleNameRequest Read(PBMessage.GMRoleNameRequest a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMRoleNameRequest instance = new PBMessage.GMRoleNameRequest();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num2 = b.ReadInt32();
          a.m_RoleProfession = num2;
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMRoleNameRequest instance = new PBMessage.GMRoleNameRequest();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMRoleNameRequest instance = new PBMessage.GMRoleNameRequest();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// A null Name writes no field at all, while an empty string is still written as header 0x0A
  /// followed by the length byte 0.
  /// </summary>
  private static void Write(PBMessage.GMRoleNameReturn a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMRoleNameReturn))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleNameReturn), a.GetType());
    string Name = a.Name;
    if (Name != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, b);
      ProtoWriter.WriteString(Name, b);
    }
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// Field 1 keeps the last non-null string read; a null result leaves Name unchanged.
  /// </summary>
  private static PBMessage.GMRoleNameReturn Read(PBMessage.GMRoleNameReturn a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMRoleNameReturn instance = new PBMessage.GMRoleNameReturn();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
          {
            a.Name = str;
            continue;
          }
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMRoleNameReturn instance = new PBMessage.GMRoleNameReturn();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMRoleNameReturn instance = new PBMessage.GMRoleNameReturn();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Fields 1, 3 and 4 are always written, m_Name only when non-null, each fashion entry as its own
  /// field-5 sub-message, and mlastLoginOffTime only when non-zero.
  /// </summary>
  private static void Write(PBMessage.GMRoleSimpleInfEx a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMRoleSimpleInfEx))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMRoleSimpleInfEx), a.GetType());
    int mRoleid = a.m_Roleid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(mRoleid, b);
    string mName = a.m_Name;
    if (mName != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      ProtoWriter.WriteString(mName, b);
    }
    int mProfession = a.m_Profession;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
    ProtoWriter.WriteInt32(mProfession, b);
    int mLv = a.m_LV;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
    ProtoWriter.WriteInt32(mLv, b);
    List<PBMessage.GMEquipInfo> GMEquipInfoList = a.fashion;
    if (GMEquipInfoList != null)
    {
      using (List<PBMessage.GMEquipInfo>.Enumerator enumerator = GMEquipInfoList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          PBMessage.GMEquipInfo gmEquipInfo = enumerator.Current;
          // Each entry repeats the field-5 length-delimited header, (5 << 3) | 2 = 42, before its
          // sub-message.
          ProtoWriter.WriteFieldHeader(5, WireType.String, b);
          SubItemToken token = ProtoWriter.StartSubItem((object) gmEquipInfo, b);
          PBMessageSerializer.Write(gmEquipInfo, b);
          ProtoWriter.EndSubItem(token, b);
        }
      }
    }
    int mlastLoginOffTime = a.mlastLoginOffTime;
    if (mlastLoginOffTime != 0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
      ProtoWriter.WriteInt32(mlastLoginOffTime, b);
    }
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// Mirrors Write field by field: field 2 is a string kept only when non-null, and field 5 repeats
  /// with one GMEquipInfo sub-message per occurrence.
  /// </summary>
  private static PBMessage.GMRoleSimpleInfEx Read(PBMessage.GMRoleSimpleInfEx a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      int num2;
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_Roleid = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          string str = b.ReadString();
          if (str != null)
          {
            a.m_Name = str;
            continue;
          }
          continue;
        case 3:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_Profession = num2;
          continue;
        case 4:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.m_LV = num2;
          continue;
        case 5:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          List<PBMessage.GMEquipInfo> GMEquipInfoList = a.fashion;
          if (GMEquipInfoList == null)
            GMEquipInfoList = new List<PBMessage.GMEquipInfo>();
          // If another field comes between two fashion entries, the inner loop stops and the later
          // entries come back into case 5 through the outer loop, which reads a.fashion again.
          int fieldNumber = b.FieldNumber;
          do
          {
            List<PBMessage.GMEquipInfo> src = GMEquipInfoList;
            SubItemToken token = ProtoReader.StartSubItem(b);
            // A null target makes the GMEquipInfo overload build a new element for each
            // occurrence.
            PBMessage.GMEquipInfo gmEquipInfo = PBMessageSerializer.Read((PBMessage.GMEquipInfo) null, b);
            ProtoReader.EndSubItem(token, b);
            src.Add(gmEquipInfo);
          }
          while (b.TryReadFieldHeader(fieldNumber));
          continue;
        case 6:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          num2 = b.ReadInt32();
          a.mlastLoginOffTime = num2;
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMRoleSimpleInfEx instance = new PBMessage.GMRoleSimpleInfEx();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// gmid is a 64-bit varint written with WriteInt64: values from 0 to 127 take one byte, and
  /// negative values take ten.
  /// </summary>
  private static void Write(PBMessage.GMStoreObject a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMStoreObject))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMStoreObject), a.GetType());
    long gmid = a.gmid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt64(gmid, b);
    int count = a.count;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(count, b);
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// The field numbers match Write: field 1 is read with ReadInt64 for the 64-bit gmid, and field 2
  /// is the 32-bit count.
  /// </summary>
  private static PBMessage.GMStoreObject Read(PBMessage.GMStoreObject a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMStoreObject instance = new PBMessage.GMStoreObject();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          long num2 = b.ReadInt64();
          a.gmid = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMStoreObject instance = new PBMessage.GMStoreObject();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num3 = b.ReadInt32();
          a.count = num3;
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMStoreObject instance = new PBMessage.GMStoreObject();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // Any field other than 1 or 2 is kept as extension data rather than dropped.
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    if (a == null)
    {
      PBMessage.GMStoreObject instance = new PBMessage.GMStoreObject();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }

  /// <summary>
  /// Three always-written fields: result is field 1, gmid is field 2 as a 64-bit varint, and count
  /// is field 3; all are emitted even when zero.
  /// </summary>
  private static void Write(PBMessage.GMStoreObjectResult a, ProtoWriter b)
  {
    if (a.GetType() != typeof (PBMessage.GMStoreObjectResult))
      TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GMStoreObjectResult), a.GetType());
    int result = a.result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(result, b);
    long gmid = a.gmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt64(gmid, b);
    int count = a.count;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
    ProtoWriter.WriteInt32(count, b);
    ProtoWriter.AppendExtensionData((IExtensible) a, b);
  }

  /// <summary>
  /// Values are matched by field number, not by position, so the three fields can arrive in any
  /// order and still reach the right members.
  /// </summary>
  private static PBMessage.GMStoreObjectResult Read(PBMessage.GMStoreObjectResult a, ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
          {
            PBMessage.GMStoreObjectResult instance = new PBMessage.GMStoreObjectResult();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num2 = b.ReadInt32();
          a.result = num2;
          continue;
        case 2:
          if (a == null)
          {
            PBMessage.GMStoreObjectResult instance = new PBMessage.GMStoreObjectResult();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // gmid is read as Int64 here because it is field 2 in this message, unlike
          // GMStoreObject, where it is field 1.
          long num3 = b.ReadInt64();
          a.gmid = num3;
          continue;
        case 3:
          if (a == null)
          {
            PBMessage.GMStoreObjectResult instance = new PBMessage.GMStoreObjectResult();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          int num4 = b.ReadInt32();
          a.count = num4;
          continue;
        default:
          if (a == null)
          {
            PBMessage.GMStoreObjectResult instance = new PBMessage.GMStoreObjectResult();
            ProtoReader.NoteObject((object) instance, b);
            a = instance;
          }
          // Field numbers above 3 go into the extension data so that Write can reproduce them.
          b.AppendExtensionData((IExtensible) a);
          continue;
      }
    }
    // An empty body still produces a new instance, so callers always get an object back.
    if (a == null)
    {
      PBMessage.GMStoreObjectResult instance = new PBMessage.GMStoreObjectResult();
      ProtoReader.NoteObject((object) instance, b);
      a = instance;
    }
    return a;
  }
}
