/*
 * Converts several message types to and from the protobuf wire format, with one static Read or
 * Write method per type on a partial TypeModel class. Each Read loops over field headers until the
 * reader reports the end of the current message. It creates the target object only when it first
 * needs one, and it keeps unknown fields as extension data. Each Write first rejects any subclass
 * of the exact type. It then writes fields in ascending number order, always writing some fields
 * and skipping others when they hold 0 or null, and it appends extension data last. List-holding
 * types call the Read or Write of their element type once per item, wrapping each call in a
 * sub-item so nested messages are length-prefixed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills `obj` if the caller passes one, so fields missing from the stream keep their old
    /// values; with null it builds a fresh instance. The same method shape is used by every Read
    /// below.
    /// </summary>
    private static global::PBMessage.LadderTopPlayer Read(global::PBMessage.LadderTopPlayer obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item's length, which ends the loop; fields may arrive in any order.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        // Each case creates the object lazily and registers it with NoteObject
                        // right after construction, so the reader knows about the instance before
                        // any of its fields are filled.
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        // Field 1 is a plain varint, so rank 300 arrives as the two bytes 0xAC
                        // 0x02; if field 1 appears twice, the later value overwrites the earlier
                        // one.
                        uint num4 = reader.ReadUInt32();
                        obj.rank = num4;
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        string str = reader.ReadString();
                        // A null result leaves any existing name untouched instead of clearing it.
                        if (str != null) obj.name = str;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        uint num3 = reader.ReadUInt32();
                        obj.level = num3;
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        uint num2 = reader.ReadUInt32();
                        obj.fightval = num2;
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        uint num = reader.ReadUInt32();
                        obj.roleID = num;
                        break;
                    }
                case 6:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        uint v = reader.ReadUInt32();
                        obj.viplevel = v;
                        break;
                    }
                case 7:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                        uint v = reader.ReadUInt32();
                        obj.profession = v;
                        break;
                    }
                // Field numbers with no case here are not dropped: AppendExtensionData stores
                // their raw bytes on the object, so a later Write can emit them again.
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        // Covers an empty message, where the loop never ran, so callers always get a non-null
        // object back.
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.LadderTopPlayer(), reader);
        return obj;
    }

    /// <summary>
    /// Same loop as the LadderTopPlayer reader, but all numeric fields are signed 32-bit values.
    /// </summary>
    private static global::PBMessage.SD_Area Read(global::PBMessage.SD_Area obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
                        // ReadInt32 undoes the sign extension used by WriteInt32, so a negative id
                        // written below comes back unchanged.
                        obj.m_id = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
                        var str = reader.ReadString();
                        if (str != null) obj.m_AreaName = str;
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
                        obj.state = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
                        obj.flag = reader.ReadInt32();
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_Area(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes one area. GetType is compared exactly, so an instance of a derived class raises
    /// an error rather than being written as its base type.
    /// </summary>
    private static void Write(global::PBMessage.SD_Area obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SD_Area))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SD_Area), obj.GetType());
        // m_id is always written, even when it is 0. For example, m_id 5 produces header byte 0x08
        // (field 1 shifted left 3, wire type 0) followed by 0x05.
        var m_id = obj.m_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_id, writer);
        var m_AreaName = obj.m_AreaName;
        // A null name is omitted completely, but an empty string is still written as field 2 with
        // length 0.
        if (m_AreaName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(m_AreaName, writer);
        }
        var state = obj.state;
        // state and flag are written only when non-zero. With state 0 and flag 2, the output after
        // the name is just 0x20 0x02, and reading it back leaves state at its default.
        if (state != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state, writer);
        }
        var flag = obj.flag;
        if (flag != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(flag, writer);
        }
        // Writes back any unknown fields captured by the matching Read, after all known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Serializes the area list. m_Count is written as stored, and nothing here compares it with
    /// the number of entries in m_Area.
    /// </summary>
    private static void Write(global::PBMessage.SD_AreaList obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SD_AreaList))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SD_AreaList), obj.GetType());
        var m_Count = obj.m_Count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_Count, writer);
        var m_Area = obj.m_Area;
        // A null list writes no field 2 at all; each non-null list entry becomes its own field-2
        // record.
        if (m_Area != null)
            foreach (var item in m_Area)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens a length-delimited block. The returned token must go to
                // EndSubItem after the nested Write, which is when the item's length is known and
                // the block is closed.
                var token = ProtoWriter.StartSubItem(item, writer);
                // Calls the SD_Area Write overload above, so each entry gets the same exact-type
                // check and default skipping.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds an area list; entries of field 2 are decoded one nested message at a time.
    /// </summary>
    private static global::PBMessage.SD_AreaList Read(global::PBMessage.SD_AreaList obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_AreaList(), reader);
                        obj.m_Count = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_AreaList(), reader);
                        // Starts from the object's current list when there is one, otherwise from
                        // a fresh empty list.
                        var m_Area = obj.m_Area;
                        if (m_Area == null) m_Area = new List<global::PBMessage.SD_Area>();
                        // The field number is saved so the do-while can keep consuming later
                        // headers only while they repeat this same field.
                        int fieldNumber = reader.FieldNumber;
                        var list = m_Area;
                        do
                        {
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes; EndSubItem checks the limit was reached and
                            // restores the outer limit.
                            var token = ProtoReader.StartSubItem(reader);
                            // Passing a typed null picks the SD_Area overload and forces a new
                            // instance for every entry instead of merging into a previous one.
                            var item = Read((global::PBMessage.SD_Area)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_AreaList(), reader);
                    // Unknown fields inside the list message are kept on the list object, not on
                    // its entries.
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SD_AreaList(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes a challenge result. Both fields are written unconditionally, so false and 0 still
    /// appear on the wire.
    /// </summary>
    private static void Write(global::PBMessage.SendChallengeResult obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SendChallengeResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SendChallengeResult), obj.GetType());
        var result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The boolean is sent as a varint holding 0 or 1 under wire type 0.
        ProtoWriter.WriteBoolean(result, writer);
        var targetRoleID = obj.targetRoleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(targetRoleID, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the two fields of a challenge result, with later duplicates overwriting earlier ones.
    /// </summary>
    private static global::PBMessage.SendChallengeResult Read(global::PBMessage.SendChallengeResult obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendChallengeResult(), reader);
                        // ReadBoolean turns any non-zero varint into true.
                        obj.result = reader.ReadBoolean();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendChallengeResult(), reader);
                        obj.targetRoleID = reader.ReadUInt32();
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendChallengeResult(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendChallengeResult(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes a challenge request containing a single role id, which is always written, even
    /// when it is 0.
    /// </summary>
    private static void Write(global::PBMessage.SendtakeChallenge obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SendtakeChallenge))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SendtakeChallenge), obj.GetType());
        var targetRoleID = obj.targetRoleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Unsigned, so id 0 takes one byte and the largest uint value takes five bytes.
        ProtoWriter.WriteUInt32(targetRoleID, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirror of the Write above. A message with no fields yields an instance whose targetRoleID
    /// keeps its default.
    /// </summary>
    private static global::PBMessage.SendtakeChallenge Read(global::PBMessage.SendtakeChallenge obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendtakeChallenge(), reader);
                        obj.targetRoleID = reader.ReadUInt32();
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendtakeChallenge(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SendtakeChallenge(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes an area account. Only m_roleCount is always written; fields 2 to 9 are skipped
    /// when they hold their default.
    /// </summary>
    private static void Write(global::PBMessage.SM_DBAreaAccount obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_DBAreaAccount))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_DBAreaAccount), obj.GetType());
        var m_roleCount = obj.m_roleCount;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt32 sign-extends negative numbers, so an m_roleCount of -1 costs ten bytes on the
        // wire, while small positive counts take one byte.
        ProtoWriter.WriteInt32(m_roleCount, writer);
        var serverId = obj.serverId;
        if (serverId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverId, writer);
        }
        var serverState = obj.serverState;
        if (serverState != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverState, writer);
        }
        var onlinePlayer = obj.onlinePlayer;
        if (onlinePlayer != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(onlinePlayer, writer);
        }
        var useip = obj.useip;
        // Unlike the other string fields in this class, useip is skipped when it is empty as well
        // as when it is null, so a reader sees no field 5 in either case.
        if (useip != null && !(useip == ""))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(useip, writer);
        }
        var areaId = obj.areaId;
        if (areaId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(areaId, writer);
        }
        var dbAreaInfo = obj.dbAreaInfo;
        // Each area info entry becomes a separate length-delimited field-7 record, nested through
        // the SM_DBAreaInfo Write overload.
        if (dbAreaInfo != null)
            foreach (var item in dbAreaInfo)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        var serverFlag = obj.serverFlag;
        if (serverFlag != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverFlag, writer);
        }
        var accountId = obj.accountId;
        if (accountId != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(accountId, writer);
        }
        // Appended after field 9, so unknown fields captured on read always follow the known ones.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes an area account. Scalar fields overwrite; repeated field 7 is collected by the
    /// nested loop in its case.
    /// </summary>
    private static global::PBMessage.SM_DBAreaAccount Read(global::PBMessage.SM_DBAreaAccount obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.m_roleCount = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.serverId = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.serverState = reader.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.onlinePlayer = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        var str = reader.ReadString();
                        if (str != null) obj.useip = str;
                        break;
                    }
                case 6:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.areaId = reader.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        var dbAreaInfo = obj.dbAreaInfo;
                        if (dbAreaInfo == null) dbAreaInfo = new List<global::PBMessage.SM_DBAreaInfo>();
                        // Saved so that only adjacent field-7 headers are pulled into this inner
                        // loop.
                        int listFieldNumber = reader.FieldNumber;
                        var list = dbAreaInfo;
                        do
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            // Decodes one area info entry with the overload further down, bounded
                            // by the sub-item length.
                            var item = Read((global::PBMessage.SM_DBAreaInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(listFieldNumber));
                        break;
                    }
                case 8:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.serverFlag = reader.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                        obj.accountId = reader.ReadInt32();
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaAccount(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes one area info entry. Level and profession are always written, and the name only
    /// when it is non-null.
    /// </summary>
    private static void Write(global::PBMessage.SM_DBAreaInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_DBAreaInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_DBAreaInfo), obj.GetType());
        var m_roleLevel = obj.m_roleLevel;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_roleLevel, writer);
        var m_roleProfession = obj.m_roleProfession;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_roleProfession, writer);
        var m_roleName = obj.m_roleName;
        // An empty name is still written, unlike useip in the account writer.
        if (m_roleName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(m_roleName, writer);
        }
        var m_accountId = obj.m_accountId;
        // The three id fields are skipped at 0, so a reader cannot tell an absent id from an
        // explicit 0.
        if (m_accountId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_accountId, writer);
        }
        var m_roleID = obj.m_roleID;
        if (m_roleID != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_roleID, writer);
        }
        var m_areaid = obj.m_areaid;
        if (m_areaid != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_areaid, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads one area info entry; when called from the account reader, the sub-item limit ends the
    /// loop at the entry's boundary.
    /// </summary>
    private static global::PBMessage.SM_DBAreaInfo Read(global::PBMessage.SM_DBAreaInfo obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        obj.m_roleLevel = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        obj.m_roleProfession = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        // A null result keeps the prior role name.
                        var str = reader.ReadString();
                        if (str != null) obj.m_roleName = str;
                        break;
                    }
                case 4:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        obj.m_accountId = reader.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        obj.m_roleID = reader.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                        obj.m_areaid = reader.ReadInt32();
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_DBAreaInfo(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes a set of message-source records. record_count is always written and is
    /// independent of the actual list length.
    /// </summary>
    private static void Write(global::PBMessage.SM_MessageSourceAllRecord obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_MessageSourceAllRecord))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_MessageSourceAllRecord), obj.GetType());
        var record_count = obj.record_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(record_count, writer);
        // A null record list writes only the count; otherwise each entry goes out as a nested
        // field-2 message.
        var record = obj.record;
        if (record != null)
            foreach (var item in record)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                // Dispatches to the SM_MessageSourceRecord Write at the end of this class.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the record set; entries are decoded with an SM_MessageSourceRecord Read overload.
    /// </summary>
    private static global::PBMessage.SM_MessageSourceAllRecord Read(global::PBMessage.SM_MessageSourceAllRecord obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_MessageSourceAllRecord(), reader);
                        obj.record_count = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_MessageSourceAllRecord(), reader);
                        var record = obj.record;
                        if (record == null) record = new List<global::PBMessage.SM_MessageSourceRecord>();
                        // Captured before the loop because TryReadFieldHeader compares every
                        // following header against it.
                        int listFieldNumber = reader.FieldNumber;
                        var list = record;
                        do
                        {
                            // Bounds the nested read to the entry's length prefix, so a record's
                            // fields cannot run into the next entry.
                            var token = ProtoReader.StartSubItem(reader);
                            var item = Read((global::PBMessage.SM_MessageSourceRecord)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(listFieldNumber));
                        break;
                    }
                default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_MessageSourceAllRecord(), reader);
                    // Unknown top-level fields are preserved on the record set for later
                    // re-serialization.
                    reader.AppendExtensionData(obj);
                    break;
            }
        if (obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.SM_MessageSourceAllRecord(), reader);
        return obj;
    }

    /// <summary>
    /// Serializes one record: id and tag are always written, and content and send_time only when
    /// non-null.
    /// </summary>
    private static void Write(global::PBMessage.SM_MessageSourceRecord obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_MessageSourceRecord))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_MessageSourceRecord), obj.GetType());
        var id = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The 64-bit id is a varint too, so an id of 1 takes one byte and large ids take up to ten
        // bytes.
        ProtoWriter.WriteInt64(id, writer);
        var content = obj.content;
        if (content != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(content, writer);
        }
        var tag = obj.tag;
        // tag is written even when 0, matching the unconditional id field.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tag, writer);
        var send_time = obj.send_time;
        // send_time is carried as a length-delimited string under wire type 2, not as a numeric
        // timestamp.
        if (send_time != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(send_time, writer);
        }
        // Closes the record with any extension data it carried, after field 4.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
