/*
 * Serializes and deserializes several game messages using protobuf-net's low-level reader and
 * writer, with one static Read or Write overload per message type. Each Write checks that the
 * object is exactly the expected type and then emits tagged fields in ascending field-number
 * order, ending with any unknown fields kept from an earlier read. Each Read loops over incoming
 * field headers and assigns the matching member, creating the target object on first need and
 * registering it with the reader. The GM_Shop writer also nests GM_FashionPrise sub-messages by
 * calling the matching Write overload inside a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;
#pragma warning disable CS1591, CS0612, NDI0000
public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Merges the fields found in the current message into obj, or into a new instance when obj is
    /// null, and returns that object; fields missing from the input keep their existing values.
    /// </summary>
    private static PBMessage.GM_SetAttack Read(PBMessage.GM_SetAttack obj, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
        // any positive value is the field number of the next tagged value.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers it with the reader so the reader's object tracking sees it before
                    // its members are filled.
                    if (obj == null) {
                        PBMessage.GM_SetAttack tmp = new PBMessage.GM_SetAttack();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    // Each occurrence overwrites the member, so if field 1 appears twice, for
                    // example 4 then 9, roleID ends as 9.
                    uint tmp2 = source.ReadUInt32();
                    obj.roleID = tmp2;
                    continue;
                case 2:
                    if (obj == null) {
                        PBMessage.GM_SetAttack tmp3 = new PBMessage.GM_SetAttack();
                        ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    uint tmp4 = source.ReadUInt32();
                    obj.mosterID = tmp4;
                    continue;
                case 3:
                    if (obj == null) {
                        PBMessage.GM_SetAttack tmp5 = new PBMessage.GM_SetAttack();
                        ProtoReader.NoteObject(tmp5, source);
                        obj = tmp5;
                    }
                    uint tmp6 = source.ReadUInt32();
                    obj.playerType = tmp6;
                    continue;
                // Fields with numbers this method doesn't handle are not dropped:
                // AppendExtensionData stores the raw field on obj, so a later Write can re-emit it
                // through ProtoWriter.AppendExtensionData.
                default:
                    if (obj == null) {
                        PBMessage.GM_SetAttack tmp7 = new PBMessage.GM_SetAttack();
                        ProtoReader.NoteObject(tmp7, source);
                        obj = tmp7;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // Reached with obj still null when the input holds no fields at all, so an empty message
        // still yields a registered, default-valued instance rather than null.
        if (obj == null) {
            PBMessage.GM_SetAttack tmp = new PBMessage.GM_SetAttack();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes keypos as field 1 and type as field 2, both as varints and both unconditionally, so a
    /// value of 0 still produces a header and a zero byte.
    /// </summary>
    private static void Write(PBMessage.GM_SetConsumableHotkey obj, ProtoWriter dest) {
        // Only the exact type is accepted; an instance of a derived class throws here instead of
        // being written without its extra members.
        if (obj.GetType() != typeof(PBMessage.GM_SetConsumableHotkey)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetConsumableHotkey), obj.GetType());
        int keypos = obj.keypos;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(keypos, dest);
        int type = obj.type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(type, dest);
        // Unknown fields captured by an earlier Read are appended after the known fields, so a
        // round trip through this type keeps data it doesn't understand.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merges fields 1 and 2 into obj, or into a new instance when obj is null, and passes all
    /// other field numbers to extension data.
    /// </summary>
    private static PBMessage.GM_SetConsumableHotkey Read(PBMessage.GM_SetConsumableHotkey obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkey tmp = new PBMessage.GM_SetConsumableHotkey();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    // ReadInt32 decodes the varint that Write produced with WriteInt32; a later
                    // duplicate of field 1 replaces this value.
                    int tmp2 = source.ReadInt32();
                    obj.keypos = tmp2;
                    continue;
                case 2:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkey tmp3 = new PBMessage.GM_SetConsumableHotkey();
                        ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    int tmp4 = source.ReadInt32();
                    obj.type = tmp4;
                    continue;
                default:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkey tmp5 = new PBMessage.GM_SetConsumableHotkey();
                        ProtoReader.NoteObject(tmp5, source);
                        obj = tmp5;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) {
            PBMessage.GM_SetConsumableHotkey tmp = new PBMessage.GM_SetConsumableHotkey();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes result, keypos and type as fields 1 to 3, each as an unconditional varint, followed
    /// by any kept extension data.
    /// </summary>
    private static void Write(PBMessage.GM_SetConsumableHotkeyReturn obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(PBMessage.GM_SetConsumableHotkeyReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetConsumableHotkeyReturn), obj.GetType());
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        int keypos = obj.keypos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(keypos, dest);
        int type = obj.type;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(type, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above: fields 1 to 3 fill result, keypos and type, and all other field
    /// numbers go to extension data.
    /// </summary>
    private static PBMessage.GM_SetConsumableHotkeyReturn Read(PBMessage.GM_SetConsumableHotkeyReturn obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkeyReturn tmp = new PBMessage.GM_SetConsumableHotkeyReturn();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    int tmp2 = source.ReadInt32();
                    obj.result = tmp2;
                    continue;
                case 2:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkeyReturn tmp3 = new PBMessage.GM_SetConsumableHotkeyReturn();
                        ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    int tmp4 = source.ReadInt32();
                    obj.keypos = tmp4;
                    continue;
                case 3:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkeyReturn tmp5 = new PBMessage.GM_SetConsumableHotkeyReturn();
                        ProtoReader.NoteObject(tmp5, source);
                        obj = tmp5;
                    }
                    int tmp6 = source.ReadInt32();
                    obj.type = tmp6;
                    continue;
                default:
                    if (obj == null) {
                        PBMessage.GM_SetConsumableHotkeyReturn tmp7 = new PBMessage.GM_SetConsumableHotkeyReturn();
                        ProtoReader.NoteObject(tmp7, source);
                        obj = tmp7;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) {
            PBMessage.GM_SetConsumableHotkeyReturn tmp = new PBMessage.GM_SetConsumableHotkeyReturn();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes GMID, HoleID and GemTypeID unconditionally as fields 1 to 3, and writes flag as field
    /// 4 only when it is nonzero.
    /// </summary>
    private static void Write(PBMessage.GM_SetJewel obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(PBMessage.GM_SetJewel)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetJewel), obj.GetType());
        // GMID is a long, so it is written with WriteInt64; Read decodes it with ReadInt64 to keep
        // the full 64-bit range.
        long tmp2 = obj.GMID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(tmp2, dest);
        int tmp = obj.HoleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp, dest);
        int tmp4 = obj.GemTypeID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp4, dest);
        // A zero flag emits nothing; for example GMID 5, HoleID 2, GemTypeID 7, flag 0 produces
        // only fields 1, 2 and 3, and a reader then leaves flag at whatever the target instance
        // already holds.
        if (obj.flag != 0) {
            int tmp3 = obj.flag;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp3, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills GMID, HoleID, GemTypeID and flag from fields 1 to 4 and keeps every other field number
    /// as extension data.
    /// </summary>
    private static PBMessage.GM_SetJewel Read(PBMessage.GM_SetJewel obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        PBMessage.GM_SetJewel tmp = new PBMessage.GM_SetJewel();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    long tmp2 = source.ReadInt64();
                    obj.GMID = tmp2;
                    continue;
                case 2:
                    if (obj == null) {
                        PBMessage.GM_SetJewel tmp3 = new PBMessage.GM_SetJewel();
                        ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    int tmp4 = source.ReadInt32();
                    obj.HoleID = tmp4;
                    continue;
                case 3:
                    if (obj == null) {
                        PBMessage.GM_SetJewel tmp5 = new PBMessage.GM_SetJewel();
                        ProtoReader.NoteObject(tmp5, source);
                        obj = tmp5;
                    }
                    int tmp6 = source.ReadInt32();
                    obj.GemTypeID = tmp6;
                    continue;
                case 4:
                    if (obj == null) {
                        PBMessage.GM_SetJewel tmp7 = new PBMessage.GM_SetJewel();
                        ProtoReader.NoteObject(tmp7, source);
                        obj = tmp7;
                    }
                    // This case runs only when the sender wrote a nonzero flag, since the writer
                    // omits field 4 for zero.
                    int tmp8 = source.ReadInt32();
                    obj.flag = tmp8;
                    continue;
                default:
                    if (obj == null) {
                        PBMessage.GM_SetJewel tmp9 = new PBMessage.GM_SetJewel();
                        ProtoReader.NoteObject(tmp9, source);
                        obj = tmp9;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) {
            PBMessage.GM_SetJewel tmp = new PBMessage.GM_SetJewel();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes setOption as field 1 and setState as field 2, both as unconditional varints.
    /// </summary>
    private static void Write(PBMessage.GM_SetSystem obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(PBMessage.GM_SetSystem)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetSystem), obj.GetType());
        int setOption = obj.setOption;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(setOption, dest);
        int setState = obj.setState;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(setState, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills setOption and setState from fields 1 and 2; an empty input returns a new default
    /// instance.
    /// </summary>
    private static PBMessage.GM_SetSystem Read(PBMessage.GM_SetSystem obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        PBMessage.GM_SetSystem tmp = new PBMessage.GM_SetSystem();
                        ProtoReader.NoteObject(tmp, source);
                        obj = tmp;
                    }
                    int tmp2 = source.ReadInt32();
                    obj.setOption = tmp2;
                    continue;
                case 2:
                    if (obj == null) {
                        PBMessage.GM_SetSystem tmp3 = new PBMessage.GM_SetSystem();
                        ProtoReader.NoteObject(tmp3, source);
                        obj = tmp3;
                    }
                    int tmp4 = source.ReadInt32();
                    obj.setState = tmp4;
                    continue;
                default:
                    if (obj == null) {
                        PBMessage.GM_SetSystem tmp5 = new PBMessage.GM_SetSystem();
                        ProtoReader.NoteObject(tmp5, source);
                        obj = tmp5;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) {
            PBMessage.GM_SetSystem tmp = new PBMessage.GM_SetSystem();
            ProtoReader.NoteObject(tmp, source);
            obj = tmp;
        }
        return obj;
    }
    /// <summary>
    /// Writes the shop entry's members as fields 1 to 29 in ascending order. Some are always
    /// written, while others are skipped when they hold 0, false, null or an empty string, so those
    /// defaults take no bytes on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_Shop obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(PBMessage.GM_Shop)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Shop), obj.GetType());
        // Fields 1 to 4 (id, itemtypeid, proffessionid, prise) are always written, even when zero.
        uint tmp = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
        uint tmp2 = obj.itemtypeid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp2, dest);
        int tmp3 = obj.proffessionid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp3, dest);
        uint tmp4 = obj.prise;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp4, dest);
        // Booleans are written only when true; false, the default, produces no field 5, and the
        // same rule applies to fields 6 and 18.
        if (obj.ishot) {
            bool tmp8 = obj.ishot;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(tmp8, dest);
        }
        if (obj.isusescore) {
            bool tmp13 = obj.isusescore;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(tmp13, dest);
        }
        // hotprise, field 7, is skipped when 0, while mount and buylimit just below are always
        // written.
        if (obj.hotprise != 0) {
            uint tmp18 = obj.hotprise;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp18, dest);
        }
        int tmp23 = obj.mount;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp23, dest);
        uint tmp24 = obj.buylimit;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp24, dest);
        if (obj.kindid != 0) {
            int tmp29 = obj.kindid;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp29, dest);
        }
        if (obj.fatherID != 0) {
            uint tmp34 = obj.fatherID;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp34, dest);
        }
        if (obj.deadtime != 0) {
            int tmp39 = obj.deadtime;
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp39, dest);
        }
        // Both null and "" skip field 13, so a null name and an empty name give identical output;
        // fields 14, 15 and 22 follow the same rule.
        if (obj.name != null && obj.name != "") {
            string tmp44 = obj.name;
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(tmp44, dest);
        }
        if (obj.descripte != null && obj.descripte != "") {
            string tmp49 = obj.descripte;
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            ProtoWriter.WriteString(tmp49, dest);
        }
        if (obj.iconurl != null && obj.iconurl != "") {
            string tmp54 = obj.iconurl;
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            ProtoWriter.WriteString(tmp54, dest);
        }
        if (obj.position != 0) {
            uint tmp59 = obj.position;
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp59, dest);
        }
        // globalmount, field 17, is written every time, unlike position just above it.
        int tmp64 = obj.globalmount;
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp64, dest);
        if (obj.isreduce) {
            bool tmp69 = obj.isreduce;
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(tmp69, dest);
        }
        // Each list element becomes its own field-19 entry; for example two elements give two
        // field-19 headers, each followed by a length-prefixed sub-message. A null list and an
        // empty list both write nothing.
        if (obj.fashion != null) {
            List<PBMessage.GM_FashionPrise> tmp71 = obj.fashion;
            foreach (PBMessage.GM_FashionPrise tmp70 in tmp71) {
                ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                // StartSubItem opens a length-delimited block for the nested message written by
                // the GM_FashionPrise overload of Write; the returned token must be passed to
                // EndSubItem after that call so the block is closed before the next field.
                SubItemToken token = ProtoWriter.StartSubItem(tmp70, dest);
                Write(tmp70, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        if (obj.isdown != 0) {
            int tmp74 = obj.isdown;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp74, dest);
        }
        // hotlimit, field 21, is always written, while isdown above it and cornericon below it are
        // conditional.
        int tmp76 = obj.hotlimit;
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmp76, dest);
        if (obj.cornericon != null && obj.cornericon != "") {
            string tmp79 = obj.cornericon;
            ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
            ProtoWriter.WriteString(tmp79, dest);
        }
        if (obj.scoreprise != 0) {
            uint tmp82 = obj.scoreprise;
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(tmp82, dest);
        }
        // Integers are written one field-24 header per element, not packed; for example [3, 8]
        // becomes header 24, value 3, header 24, value 8. A null list writes nothing.
        if (obj.suititems != null) {
            List<int> tmp86 = obj.suititems;
            foreach (int tmp85 in tmp86) {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp85, dest);
            }
        }
        // Fields 25 to 29 (type, isbinding, lefttime, roundtime, starttime) are each skipped when
        // zero.
        if (obj.type != 0) {
            int tmp89 = obj.type;
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp89, dest);
        }
        if (obj.isbinding != 0) {
            int tmp91 = obj.isbinding;
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp91, dest);
        }
        if (obj.lefttime != 0) {
            int tmp93 = obj.lefttime;
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp93, dest);
        }
        if (obj.roundtime != 0) {
            int tmp95 = obj.roundtime;
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp95, dest);
        }
        if (obj.starttime != 0) {
            int tmp97 = obj.starttime;
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
            ProtoWriter.WriteInt32(tmp97, dest);
        }
        // Any unknown fields kept on the object are written last, after field 29.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
