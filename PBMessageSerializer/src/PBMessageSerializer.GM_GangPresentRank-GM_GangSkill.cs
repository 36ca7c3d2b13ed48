/*
 * Converts a set of gang-related message types to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside the partial PBMessageSerializer type model.
 * Each Write overload first rejects any instance whose runtime type is not exactly the message
 * type. It then emits fields in ascending field-number order, some always and some only when
 * non-null or non-zero, and finishes by appending stored extension data. Each Read overload loops
 * over field headers until the reader reports zero. It creates and registers the target object the
 * first time it is needed, routes unrecognised field numbers into extension data, and returns an
 * object even for empty input. Nested GM_GangRankInfo and GM_GangItem lists travel as
 * length-delimited sub-items through sibling overloads, so the field numbers and wire types in
 * Write and Read must stay in step.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel { 
    /// <summary>
    /// Writes GM_GangPresentRank. rank (1), job (3) and present (4) are emitted even when zero,
    /// while name (2) is left out when it is null.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangPresentRank obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type passes this check. An instance of any subclass makes
        // ThrowUnexpectedSubtype throw before a single byte is written.
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangPresentRank)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangPresentRank), ((object)obj).GetType());

            int num;
            num = obj.rank;
            // The header for field 1 as a varint is (1 << 3) | 0 = 0x08, followed by the value.
            // For example, rank 5 becomes the bytes 08 05, and a negative rank takes ten bytes
            // under protobuf's int32 encoding.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        string str;
        str = obj.name;
            // A null name leaves field 2 out entirely. An empty string is still written, as header
            // 0x12 plus length 0, so the reader will receive "" rather than nothing.
            if(str != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(str, writer);
            }
            int num2;
            num2 = obj.job;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3;
            num3 = obj.present;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        // Extension fields captured by an earlier Read go out after the known fields. This lets
        // unknown data survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj may be an existing instance to merge into. When it is null, an instance is created
    /// lazily, either on the first field read or at the end.
    /// </summary>
    private static global::PBMessage.GM_GangPresentRank Read(global::PBMessage.GM_GangPresentRank obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 once the message or the enclosing sub-item is exhausted, which
        // ends the loop. Any positive result is the field number of the next field.
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    // The object is created and registered through NoteObject before any value is
                    // assigned, and every case repeats this guard. A field seen twice simply
                    // overwrites the earlier value.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
                    num2 = reader.ReadInt32();
                    obj.rank = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
                    string text5;
                    // Only a non-null result is stored. An empty string on the wire yields "",
                    // which does replace the current name.
                    if ((text5 = reader.ReadString()) != null) {
                        obj.name = text5;
                    }
                    break;
                case 3:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
                    num2 = reader.ReadInt32();
                    obj.job = num2;
                    break;
                case 4:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
                    num2 = reader.ReadInt32();
                    obj.present = num2;
                    break;
                // An unrecognised field number is not an error. The field is consumed into the
                // object's extension data and is emitted again by AppendExtensionData on the next
                // Write.
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields at all, the loop never runs, so the object is created here. As a result,
        // a null obj argument never leads to a null return.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangPresentRank(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangQuickJoin. result is always field 1, and each element of gangGmid is a
    /// separate int64 under field 2, one header per element (unpacked).
    /// </summary>
    private static void Write(global::PBMessage.GM_GangQuickJoin obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangQuickJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangQuickJoin), ((object)obj).GetType());

            int num;
            num = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        List<long> list;
        list = obj.gangGmid;
        // Nothing is written for a null list or for an empty one, so the reader cannot tell these
        // two cases apart.
        if (list != null) { List<long> list2 = list;
                foreach (long current in list2) {
                    // Field 2 as a varint has header 0x10. gangGmid [7, 9] therefore becomes 10 07
                    // 10 09.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(current, writer);
                }
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangQuickJoin Read(global::PBMessage.GM_GangQuickJoin obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangQuickJoin(), reader);
                    num2 = reader.ReadInt32();
                    obj.result = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangQuickJoin(), reader);
                    // The list comes from the object as it stands; when that is null, a fresh list
                    // is created for this run of values.
                    List<long> list = obj.gangGmid;
                    if (list == null) {
                        list = new List<long>();
                    }
                    // Both encodings are accepted, and the wire type of the header already read
                    // decides between them. A non-String wire type means unpacked elements, each
                    // with its own header, while String means a packed, length-delimited block.
                    if (reader.WireType != global::ProtoBuf.WireType.String) {
                        // The first value belongs to the header the outer loop already consumed.
                        // TryReadFieldHeader consumes the next header only when it is also field
                        // 2, so a run of consecutive elements is read in one pass, and any other
                        // header is left for the outer loop.
                        do {
                            list.Add(reader.ReadInt64());
                        } while (reader.TryReadFieldHeader(num));
                        break;
                    }
                    // Packed form: the bytes 12 02 07 09 hold a 2-byte block containing the values
                    // 7 and 9. HasSubValue stays true while bytes remain inside that block.
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt64());
                    }
                    // EndSubItem must receive the token from the matching StartSubItem and closes
                    // the block. The reader then resumes with the parent message's next header.
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangQuickJoin(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangQuickJoin(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangRank. count is always field 1, each gangrank entry is a nested message under
    /// field 2, and m_myGangRank (3) and m_myGangName (4) appear only when they are non-default.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangRank obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangRank)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangRank), ((object)obj).GetType());

            int num;
            num = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        List<global::PBMessage.GM_GangRankInfo> list;
        list = obj.gangrank;
        if (list != null) { List<global::PBMessage.GM_GangRankInfo> list2 = list;
                foreach (global::PBMessage.GM_GangRankInfo current in list2) {
                    // Each element gets a String (length-delimited) header, 0x12. StartSubItem and
                    // EndSubItem wrap the nested Write so that its bytes are length-prefixed, and
                    // the token pairs the two calls, so they must stay balanced.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    // Overload resolution picks the GM_GangRankInfo Write. Its output ends up
                    // inside this element's length prefix.
                    global::PBMessageSerializer.Write(current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int num2;
            num2 = obj.m_myGangRank;
            // A zero rank is not written. On reading, a missing field 3 leaves m_myGangRank at
            // whatever value the object already holds.
            if (num2 != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            }
            string text;
            text = obj.m_myGangName;
            // null and "" are both skipped, so field 4 is absent and the reader keeps its current
            // m_myGangName.
            if (text != null && !(text == "")) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangRank Read(global::PBMessage.GM_GangRank obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
                    num2 = reader.ReadInt32();
                    obj.count = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
                    List<global::PBMessage.GM_GangRankInfo> list = obj.gangrank;
                    if (list == null) {
                        list = new List<global::PBMessage.GM_GangRankInfo>();
                    }
                    // Every element is its own sub-item. TryReadFieldHeader keeps consuming
                    // consecutive field-2 headers, so a run of ranks is read in one pass, one
                    // GM_GangRankInfo per sub-item.
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh GM_GangRankInfo for
                        // each element instead of merging into an existing one.
                        global::PBMessage.GM_GangRankInfo item = global::PBMessageSerializer.Read((global::PBMessage.GM_GangRankInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(num));
                    break;
                case 3:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
                    num2 = reader.ReadInt32();
                    obj.m_myGangRank = num2;
                    break;
                case 4:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
                    string text5;
                    if ((text5 = reader.ReadString()) != null) {
                        obj.m_myGangName = text5;
                    }
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRank(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangRankInfo using field numbers 1, 2, 4, 5 and 6. Number 3 is never written.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangRankInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangRankInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangRankInfo), ((object)obj).GetType());

            int num;
            num = obj.m_people;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        string text;
        text = obj.m_gangName;
            if(text != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            int num2;
            num2 = obj.m_level;
            // Field 4 as a varint has header (4 << 3) | 0 = 0x20. m_level 10 therefore becomes 20
            // 0A.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3;
            num3 = obj.m_value;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            int num4;
            num4 = obj.m_place;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangRankInfo Read(global::PBMessage.GM_GangRankInfo obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    num2 = reader.ReadInt32();
                    obj.m_people = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    string text5;
                    if ((text5 = reader.ReadString()) != null) {
                        obj.m_gangName = text5;
                    }
                    break;
                // There is no case 3, so a field 3 arriving from elsewhere falls to default and is
                // kept as extension data rather than mapped to a member.
                case 4:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    num2 = reader.ReadInt32();
                    obj.m_level = num2;
                    break;
                case 5:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    num2 = reader.ReadInt32();
                    obj.m_value = num2;
                    break;
                case 6:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    num2 = reader.ReadInt32();
                    obj.m_place = num2;
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRankInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangRole using fields 1–3 and 5–11, with number 4 unused. Only richies (11) is
    /// conditional; every other integer is written even when zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangRole obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangRole)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangRole), ((object)obj).GetType());

            int num;
            num = obj.roleId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2;
            num2 = obj.rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        string text;
        text = obj.name;
            if(text != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            int num3;
            num3 = obj.lv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            int num4;
            num4 = obj.vocation;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            int num5;
            num5 = obj.job;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
            int num6;
            num6 = obj.lastLogin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
            int num7;
            num7 = obj.hisRichies;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
            int num8;
            num8 = obj.power;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
            int num9;
            num9 = obj.richies;
            // richies is skipped when zero, unlike hisRichies (9), which is always written. A
            // reader of a zero-richies message keeps its existing richies value.
            if (num9 != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangRole Read(global::PBMessage.GM_GangRole obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.roleId = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.rank = num2;
                    break;
                case 3:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    string text5;
                    if ((text5 = reader.ReadString()) != null) {
                        obj.name = text5;
                    }
                    break;
                // Case 5 follows case 3 directly; with no case 4, a field 4 goes to default and
                // ends up in extension data.
                case 5:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.lv = num2;
                    break;
                case 6:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.vocation = num2;
                    break;
                case 7:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.job = num2;
                    break;
                case 8:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.lastLogin = num2;
                    break;
                case 9:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.hisRichies = num2;
                    break;
                case 10:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.power = num2;
                    break;
                case 11:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    num2 = reader.ReadInt32();
                    obj.richies = num2;
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRole(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangRoleOperate. roleId (1) and operId (2) are always written, while job (3) and
    /// isAgree (4) are written only when non-zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangRoleOperate obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangRoleOperate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangRoleOperate), ((object)obj).GetType());

            int num;
            num = obj.roleId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2;
            num2 = obj.operId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3;
            num3 = obj.job;
            // With job 0 the field is omitted, so after Read the object's job keeps the value it
            // already had rather than being set to 0 from the wire.
            if (num3 != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            }
            int num4;
            num4 = obj.isAgree;
            // The same rule applies to isAgree: a zero value produces no bytes for field 4.
            if (num4 != 0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangRoleOperate Read(global::PBMessage.GM_GangRoleOperate obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            int num2;
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
                    num2 = reader.ReadInt32();
                    obj.roleId = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
                    num2 = reader.ReadInt32();
                    obj.operId = num2;
                    break;
                case 3:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
                    num2 = reader.ReadInt32();
                    obj.job = num2;
                    break;
                case 4:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
                    num2 = reader.ReadInt32();
                    obj.isAgree = num2;
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangRoleOperate(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangShop: gmid as an int64 in field 1, always written, then each shopItem as a
    /// nested GM_GangItem under field 2.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangShop obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangShop)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangShop), ((object)obj).GetType());

            long num;
            num = obj.gmid;
            // An int64 is a varint of up to ten bytes. gmid 300 becomes 08 AC 02, where 0xAC is
            // the low seven bits 0x2C with the continuation bit set and 02 is 300 >> 7.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        List<global::PBMessage.GM_GangItem> list;
        list = obj.shopItem;
        if (list != null) { List<global::PBMessage.GM_GangItem> list2 = list;
                foreach (global::PBMessage.GM_GangItem current in list2) {
                    // Each item is length-delimited like the gangrank entries. A null shopItem
                    // list writes nothing for field 2.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    global::PBMessageSerializer.Write(current, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PBMessage.GM_GangShop Read(global::PBMessage.GM_GangShop obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) { 
            switch (num) {
                case 1:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangShop(), reader);
                    // The value is read as an int64 into a local variable, because this overload
                    // declares no shared integer temp before the switch.
                    long num2 = reader.ReadInt64();
                    obj.gmid = num2;
                    break;
                case 2:

                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangShop(), reader);
                    List<global::PBMessage.GM_GangItem> list = obj.shopItem;
                    if (list == null) {
                        list = new List<global::PBMessage.GM_GangItem>();
                    }
                    // Each consecutive field-2 entry becomes one sub-item read through the
                    // GM_GangItem Read with a null target. The loop stops at the first header with
                    // a different number, which the outer loop then handles.
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PBMessage.GM_GangItem item = global::PBMessageSerializer.Read((global::PBMessage.GM_GangItem)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(num));
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangShop(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GangShop(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GM_GangSkill. resetCost is always field 1, and the id, lv and posId lists become
    /// repeated int32 fields 2, 3 and 4, one header per element.
    /// </summary>
    private static void Write(global::PBMessage.GM_GangSkill obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(global::PBMessage.GM_GangSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangSkill), ((object)obj).GetType());

            int num;
            num = obj.resetCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // A single list variable is reassigned for each of the three members in turn. Each block
        // writes all of its elements before the next begins, so the wire carries every id, then
        // every lv, then every posId.
        List<int> list;
        list = obj.id;
        if (list != null) {
                foreach (int num2 in list) {
                    // Field 2 as a varint has header 0x10. id [3, 5] becomes 10 03 10 05.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
                }
        }
        list = obj.lv;
        if (list != null) {
                foreach (int current in list) {
                    // lv elements use header 0x18 for field 3. A null lv writes nothing and does
                    // not affect the id or posId blocks.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(current, writer);
                }
        }
        list = obj.posId;
        if (list != null) {
                foreach (int num3 in list) {
                    // posId elements use header 0x20 for field 4. Element counts are not written,
                    // so a reader recovers each list's length only by counting headers.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
        }
        // Extension data goes last, after all three lists, matching the order in every other Write
        // overload.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
