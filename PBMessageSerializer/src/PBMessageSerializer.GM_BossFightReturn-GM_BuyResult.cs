/*
 * Converts a group of game message classes to and from the protocol buffer wire format by hand, as
 * static members of a ProtoBuf TypeModel subclass. Each Write overload first rejects subclasses,
 * then emits fields in ascending field-number order. Nested messages are wrapped in
 * StartSubItem/EndSubItem pairs with the matching Write overload called between them, and each
 * Write ends by appending any extension data the instance carries. Each Read overload loops over
 * field headers until the reader reports zero, creates and registers the target object on the
 * first header if none was passed in, and routes unknown field numbers into extension data so a
 * later Write emits them again. Nested and repeated fields make these overloads call each other,
 * so the shared reader or writer must see sub-item tokens opened and closed in matching pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Rebuilds a GM_BossFightReturn from the current message or sub-message: when instance is null
    /// a new object is made, otherwise the fields read are stored into the one passed in. Given the
    /// bytes 08 07 it stores result = 7, and the next header read returns 0.
    /// </summary>
    static GM_BossFightReturn Read(GM_BossFightReturn instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the field number of the next key and 0 once the current sub-item
        // or stream is exhausted, so the loop ends exactly at the message boundary instead of
        // consuming the parent's bytes.
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                // The object is created lazily and handed to NoteObject before its first field is
                // set, so the reader has it registered as soon as it exists; every case repeats
                // this because any field may arrive first.
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BossFightReturn(), reader);}
                instance.result = reader.ReadInt32();
                break;
            default:
                // Field numbers not listed in the switch are kept as extension data on the
                // instance instead of being dropped, which lets the matching Write append them
                // again.
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BossFightReturn(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        // An empty body of zero bytes reaches here with instance still null; creating it now means
        // this Read never returns null, and every member keeps whatever the constructor gave it.
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BossFightReturn(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_BroadCast: fields 1 to 3 are emitted even when zero, fields 4, 5 and 7 only
    /// when set, and field 6 once per list element. The instance must not be null, since GetType is
    /// called on it first.
    /// </summary>
    static void Write(GM_BroadCast instance, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; a derived object could carry members this overload does
        // not write, so it fails through ThrowUnexpectedSubtype instead of silently losing them.
        if ((object)instance.GetType() != typeof(GM_BroadCast)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BroadCast), instance.GetType());
        System.UInt32 tmproleID = instance.roleID;
        // Field 1 with wire type Variant gives the key byte 0x08; a roleID of 300 then follows as
        // the two varint bytes AC 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmproleID, writer);
        System.UInt32 tmpaction = instance.action;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmpaction, writer);
        System.UInt32 tmpteamid = instance.teamid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmpteamid, writer);
        // A zero fbid is left off the wire entirely, so the reader never sees field 4 and the
        // member keeps whatever value the new object started with.
        if (instance.fbid != 0)
        {
            System.UInt32 tmpfbid = instance.fbid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmpfbid, writer);
        }
        if (instance.hardlevel != 0)
        {
            System.UInt32 tmphardlevel = instance.hardlevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmphardlevel, writer);
        }
        // A null list writes nothing, and so does an empty one; each element gets its own field-6
        // header, making this a repeated field that is not packed.
        if (instance.newplayerinfo != null)
        {
            System.Collections.Generic.List<GM_TeamPlayerInfo> lst = instance.newplayerinfo;
            foreach(var item in lst)
            {
                // Field 6 with the length-delimited String wire type gives the key byte 0x32,
                // followed by the element's length and then its bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix and EndSubItem fills it in once
                // the element's fields are written; the token ties the two calls together, so they
                // must stay paired around the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Null and the empty string are both skipped, so either one leaves field 7 off the wire.
        if (instance.teamLaderName != null && instance.teamLaderName != "")
        {
            string tmpteamLaderName = instance.teamLaderName;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmpteamLaderName, writer);
        }
        // Re-emits any unknown fields that Read captured into this instance, after all the known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a GM_BroadCast field by field; fields may arrive in any order, and a scalar field
    /// number seen twice overwrites the earlier value.
    /// </summary>
    static GM_BroadCast Read(GM_BroadCast instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                instance.roleID = reader.ReadUInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                instance.action = reader.ReadUInt32();
                break;
            case 3:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                instance.teamid = reader.ReadUInt32();
                break;
            case 4:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                instance.fbid = reader.ReadUInt32();
                break;
            case 5:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                instance.hardlevel = reader.ReadUInt32();
                break;
            case 6:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                // The element list starts from whatever the instance already holds, so reading
                // into an existing object appends to its elements; a fresh list is made only when
                // there is none.
                var tmp_newplayerinfo = instance.newplayerinfo;
                if(tmp_newplayerinfo==null) tmp_newplayerinfo = new System.Collections.Generic.List<GM_TeamPlayerInfo>();
                // Remembers the current field number so the loop below can keep consuming elements
                // for as long as the next key repeats it.
                int num = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_TeamPlayerInfo> lst = tmp_newplayerinfo;
                    // Each element is a length-delimited sub-message; StartSubItem limits the
                    // reader to that length so the nested Read stops at the element's end, and
                    // EndSubItem moves past it.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The typed null selects the GM_TeamPlayerInfo overload and makes it create a
                    // new element instead of merging into an existing one.
                    var tmp_newplayerinfo_SubItem = Read((GM_TeamPlayerInfo)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    lst.Add(tmp_newplayerinfo_SubItem);
                }
                while(reader.TryReadFieldHeader(num));
                break;
            case 7:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                string tmp_teamLaderName = reader.ReadString();
                // The name is assigned only when a value came back, so a null from the reader
                // leaves any earlier name in place.
                if(tmp_teamLaderName != null)
                {
                    instance.teamLaderName = tmp_teamLaderName;
                }
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCast(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_BroadCastBattleReport_GM: m_Count is always written as field 1, and each
    /// report in the list is written as a separate field-2 sub-message.
    /// </summary>
    static void Write(GM_BroadCastBattleReport_GM instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_BroadCastBattleReport_GM)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BroadCastBattleReport_GM), instance.GetType());
        System.Int32 tmpm_Count = instance.m_Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 on a Variant field sign-extends negative values to 64 bits, so a count of -1
        // takes ten bytes after the key while 3 takes one.
        ProtoBuf.ProtoWriter.WriteInt32(tmpm_Count, writer);
        if (instance.m_CampWarBattleReport != null)
        {
            System.Collections.Generic.List<GM_CampWarBattleReport_GM> lst = instance.m_CampWarBattleReport;
            foreach(var item in lst)
            {
                // The key byte for field 2, length-delimited, is 0x12; the number of list entries
                // written here is not compared with m_Count.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reverses the write above; repeated field 2 is read with the same header look-ahead loop used
    /// for field 6 of GM_BroadCast.
    /// </summary>
    static GM_BroadCastBattleReport_GM Read(GM_BroadCastBattleReport_GM instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastBattleReport_GM(), reader);}
                instance.m_Count = reader.ReadInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastBattleReport_GM(), reader);}
                var tmp_m_CampWarBattleReport = instance.m_CampWarBattleReport;
                if(tmp_m_CampWarBattleReport==null) tmp_m_CampWarBattleReport = new System.Collections.Generic.List<GM_CampWarBattleReport_GM>();
                int num = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_CampWarBattleReport_GM> lst = tmp_m_CampWarBattleReport;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The GM_CampWarBattleReport_GM overload builds each report inside the bounds
                    // set by StartSubItem.
                    var tmp_m_CampWarBattleReport_SubItem = Read((GM_CampWarBattleReport_GM)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    lst.Add(tmp_m_CampWarBattleReport_SubItem);
                }
                while(reader.TryReadFieldHeader(num));
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastBattleReport_GM(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastBattleReport_GM(), reader);}
        return instance;
    }
    /// <summary>
    /// Both fields of GM_BroadCastRankList_GM are written unconditionally, so even an all-zero
    /// message costs four bytes: keys 08 and 10, each followed by a single 00.
    /// </summary>
    static void Write(GM_BroadCastRankList_GM instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_BroadCastRankList_GM)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BroadCastRankList_GM), instance.GetType());
        System.Int32 tmpm_RoleId = instance.m_RoleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmpm_RoleId, writer);
        System.Int32 tmpm_CurrentKill = instance.m_CurrentKill;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmpm_CurrentKill, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads the two rank values; any other field number ends up in extension data.
    /// </summary>
    static GM_BroadCastRankList_GM Read(GM_BroadCastRankList_GM instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastRankList_GM(), reader);}
                instance.m_RoleId = reader.ReadInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastRankList_GM(), reader);}
                instance.m_CurrentKill = reader.ReadInt32();
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastRankList_GM(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BroadCastRankList_GM(), reader);}
        return instance;
    }
    /// <summary>
    /// Writes cutdownTime and lockTime every time, as fields 1 and 2, with no zero check.
    /// </summary>
    static void Write(GM_BrocastStarCutDown instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_BrocastStarCutDown)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BrocastStarCutDown), instance.GetType());
        System.Int32 tmpcutdownTime = instance.cutdownTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmpcutdownTime, writer);
        System.Int32 tmplockTime = instance.lockTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmplockTime, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Uses the same lazy-create read pattern; a message missing either field leaves that member as
    /// constructed.
    /// </summary>
    static GM_BrocastStarCutDown Read(GM_BrocastStarCutDown instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BrocastStarCutDown(), reader);}
                instance.cutdownTime = reader.ReadInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BrocastStarCutDown(), reader);}
                instance.lockTime = reader.ReadInt32();
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BrocastStarCutDown(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BrocastStarCutDown(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_Buff: buffId is always written and every other member only when non-zero.
    /// Field number 7 is not used; floats go out as 4-byte Fixed32 values and time as a 64-bit
    /// varint.
    /// </summary>
    static void Write(GM_Buff instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_Buff)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_Buff), instance.GetType());
        System.Int32 tmpbuffId = instance.buffId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmpbuffId, writer);
        // The float test treats -0f as equal to 0f, so negative zero is dropped too, while NaN
        // compares unequal and is written.
        if(instance.existTime!=0f)
        {
            System.Single tmpexistTime = instance.existTime;
            // Field 2 with wire type Fixed32 has the key byte 0x15 and is followed by the four
            // little-endian bytes of the float, whatever its size.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpexistTime, writer);
        }
        if(instance.repeat_times!=0)
        {
            System.Int32 tmprepeat_times = instance.repeat_times;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmprepeat_times, writer);
        }
        if (instance.roleID != 0)
        {
            System.UInt32 tmproleID = instance.roleID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmproleID, writer);
        }
        if (instance.roleType != 0)
        {
            System.UInt32 tmproleType = instance.roleType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmproleType, writer);
        }
        if (instance.skillid != 0)
        {
            System.UInt32 tmpskillid = instance.skillid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmpskillid, writer);
        }
        if(instance.posX!=0f)
        {
            System.Single tmpposX = instance.posX;
            // Numbering jumps from 6 to 8 here; the reader below likewise has no case 7, so a
            // field 7 in incoming data lands in extension data.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpposX, writer);
        }
        if(instance.posZ!=0f)
        {
            System.Single tmpposZ = instance.posZ;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpposZ, writer);
        }
        if(instance.vecX!=0f)
        {
            System.Single tmpvecX = instance.vecX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpvecX, writer);
        }
        if(instance.vecZ!=0f)
        {
            System.Single tmpvecZ = instance.vecZ;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpvecZ, writer);
        }
        // The long literal compares the Int64 time with zero; field 12 as a varint has the key
        // byte 0x60, and a negative time takes ten varint bytes.
        if (instance.time != 0L)
        {
            System.Int64 tmptime = instance.time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(tmptime, writer);
        }
        if (instance.emitterRoleid != 0)
        {
            System.UInt32 tmpemitterRoleid = instance.emitterRoleid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmpemitterRoleid, writer);
        }
        if (instance.emitterRoleType != 0)
        {
            System.UInt32 tmpemitterRoleType = instance.emitterRoleType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(tmpemitterRoleType, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a GM_Buff; each case calls the reader method that matches the wire type Write used for
    /// that field, ReadSingle for the Fixed32 members and ReadInt64 for field 12.
    /// </summary>
    static GM_Buff Read(GM_Buff instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.buffId = reader.ReadInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.existTime = reader.ReadSingle();
                break;
            case 3:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.repeat_times = reader.ReadInt32();
                break;
            case 4:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.roleID = reader.ReadUInt32();
                break;
            case 5:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.roleType = reader.ReadUInt32();
                break;
            case 6:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.skillid = reader.ReadUInt32();
                break;
            case 8:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.posX = reader.ReadSingle();
                break;
            case 9:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.posZ = reader.ReadSingle();
                break;
            case 10:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.vecX = reader.ReadSingle();
                break;
            case 11:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.vecZ = reader.ReadSingle();
                break;
            case 12:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.time = reader.ReadInt64();
                break;
            case 13:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.emitterRoleid = reader.ReadUInt32();
                break;
            case 14:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                instance.emitterRoleType = reader.ReadUInt32();
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
                // Any field outside 1 to 6 and 8 to 14, field 7 included, is stored as extension
                // data.
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buff(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_Buy as the role id, which is always written, followed by one field-2
    /// sub-message for each GM_SingleBuy entry.
    /// </summary>
    static void Write(GM_Buy instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_Buy)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_Buy), instance.GetType());
        System.UInt32 tmpm_roleID = instance.m_roleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tmpm_roleID, writer);
        if (instance.m_buy != null)
        {
            System.Collections.Generic.List<GM_SingleBuy> lst = instance.m_buy;
            foreach(var item in lst)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Rebuilds a GM_Buy; the purchase entries are read as a run of consecutive field-2
    /// sub-messages with the same look-ahead loop.
    /// </summary>
    static GM_Buy Read(GM_Buy instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buy(), reader);}
                instance.m_roleID = reader.ReadUInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buy(), reader);}
                var tmp_m_buy = instance.m_buy;
                if(tmp_m_buy==null) tmp_m_buy = new System.Collections.Generic.List<GM_SingleBuy>();
                int num = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_SingleBuy> lst = tmp_m_buy;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each GM_SingleBuy is created fresh by its own Read overload inside the
                    // bounds set by StartSubItem.
                    var tmp_m_buy_SubItem = Read((GM_SingleBuy)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    lst.Add(tmp_m_buy_SubItem);
                }
                while(reader.TryReadFieldHeader(num));
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buy(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_Buy(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_BuyMaxSeed_Return: result always goes out as field 1, and the nested refresh
    /// state goes out as a single length-delimited field 2 only when it is present.
    /// </summary>
    static void Write(GM_BuyMaxSeed_Return instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_BuyMaxSeed_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BuyMaxSeed_Return), instance.GetType());
        System.Int32 tmpresult = instance.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tmpresult, writer);
        if (instance.m_WishSeedRefreshState != null)
        {
            PBMessage.GM_WishSeedRefreshState tmpm_WishSeedRefreshState = instance.m_WishSeedRefreshState;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // A single nested message uses the same StartSubItem/EndSubItem pairing as list
            // elements, but is written at most once per message.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpm_WishSeedRefreshState, writer);
            Write(tmpm_WishSeedRefreshState, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
    static GM_BuyMaxSeed_Return Read(GM_BuyMaxSeed_Return instance, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BuyMaxSeed_Return(), reader);}
                instance.result = reader.ReadInt32();
                break;
            case 2:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BuyMaxSeed_Return(), reader);}
                // The existing nested object, if any, is handed to Read so that incoming fields
                // merge into it; when it is null, the nested Read is left to supply the object.
                var tmp_m_WishSeedRefreshState = instance.m_WishSeedRefreshState;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                var tmp_m_WishSeedRefreshState_SubItem = Read(tmp_m_WishSeedRefreshState, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                var tmp_m_WishSeedRefreshState_ = tmp_m_WishSeedRefreshState_SubItem;
                // Only a non-null result replaces the member, so a nested read that yields nothing
                // never clears a value already held.
                if(tmp_m_WishSeedRefreshState_ != null)
                {
                    instance.m_WishSeedRefreshState = tmp_m_WishSeedRefreshState_;
                }
                break;
            default:
                if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BuyMaxSeed_Return(), reader);}
                reader.AppendExtensionData(instance);
                break;
        }
        if(instance==null) {ProtoBuf.ProtoReader.NoteObject(instance = new GM_BuyMaxSeed_Return(), reader);}
        return instance;
    }
    /// <summary>
    /// Serialises a GM_BuyResult as nothing but a repeated field 1 of GM_SingleResult sub-messages;
    /// with a null or empty list only extension data, if any, is written, so the body can be zero
    /// bytes long.
    /// </summary>
    static void Write(GM_BuyResult instance, ProtoBuf.ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(GM_BuyResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BuyResult), instance.GetType());
        if (instance.result != null)
        {
            System.Collections.Generic.List<GM_SingleResult> lst = instance.result;
            foreach(var item in lst)
            {
                // The key byte 0x0A marks field 1 as length-delimited; each element is written by
                // the GM_SingleResult overload between the sub-item calls.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is appended after all known fields, so unknown fields kept by an earlier
        // Read come back at the end of the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
