public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a GM_BlessCancel from the reader. The loop runs until ReadFieldHeader
    /// returns 0, which marks the end of the current message or sub-item. A caller may pass an
    /// existing object to merge into; if it passes null, the object is created on the first field.
    /// </summary>
    private static PBMessage.GM_BlessCancel Read(PBMessage.GM_BlessCancel value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created lazily on the first field header. NoteObject registers the new
            // instance with the reader before any field is stored in it, and every other Read here
            // follows the same pattern.
            if (value == null) {
                value = new PBMessage.GM_BlessCancel();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    // Field 1 is a varint. For example, the bytes 08 03 (header for field 1 as a
                    // varint, then the value) set pos to 3.
                    value.pos = reader.ReadInt32();
                    break;
                default:
                    // Unknown field numbers are kept as extension data on the object rather than
                    // dropped. The matching Write then emits them again through
                    // AppendExtensionData.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with zero fields still yields a new instance, so this method returns a
        // non-null object in every case.
        if (value == null) {
            value = new PBMessage.GM_BlessCancel();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(PBMessage.GM_BlessCancelReturn value, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
        // before any byte of this message is written.
        if (value.GetType() != typeof(PBMessage.GM_BlessCancelReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessCancelReturn), value.GetType());
        }
        // result is written even when it is 0, so a zero result still costs two bytes on the wire
        // (08 00).
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.result, writer);
        // Extension data kept from an earlier read is written after the known fields, so unknown
        // fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    private static PBMessage.GM_BlessCancelReturn Read(PBMessage.GM_BlessCancelReturn value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessCancelReturn();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.result = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessCancelReturn();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// All six fields are written unconditionally as varints in field order 1 to 6. None is skipped
    /// when zero.
    /// </summary>
    private static void Write(PBMessage.GM_BlessData value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessData), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // gmid is a 64-bit varint. A negative value takes the full ten bytes, while 300 takes two
        // (AC 02).
        ProtoBuf.ProtoWriter.WriteInt64(value.gmid, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.blesstype, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.level, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.exp, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.islock, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.totalexp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Fields may arrive in any order, and a repeated field number overwrites the earlier value.
    /// Absent fields keep whatever the object already held: defaults for a new instance, or prior
    /// values when a caller passes an existing object, as the nested reads of dstblessdata do.
    /// </summary>
    private static PBMessage.GM_BlessData Read(PBMessage.GM_BlessData value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessData();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    // Field 1 must be read with ReadInt64 to match the WriteInt64 on the write
                    // side; the other five fields are 32-bit.
                    value.gmid = reader.ReadInt64();
                    break;
                case 2:
                    value.blesstype = reader.ReadInt32();
                    break;
                case 3:
                    value.level = reader.ReadInt32();
                    break;
                case 4:
                    value.exp = reader.ReadInt32();
                    break;
                case 5:
                    value.islock = reader.ReadInt32();
                    break;
                case 6:
                    value.totalexp = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessData();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes both ids as 64-bit varints in fields 1 and 2, each unconditionally, followed by any
    /// extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BlessEat value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessEat)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEat), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(value.eatgmid, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(value.foodgmid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the two 64-bit ids of GM_BlessEat. A missing field leaves that id at the object's
    /// current value.
    /// </summary>
    private static PBMessage.GM_BlessEat Read(PBMessage.GM_BlessEat value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessEat();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.eatgmid = reader.ReadInt64();
                    break;
                case 2:
                    value.foodgmid = reader.ReadInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessEat();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// result is always written. foodgrid is written unpacked, with each element getting its own
    /// field-2 header: [4, 9] becomes 10 04 10 09. A null list writes nothing for field 2, and so
    /// does an empty list.
    /// </summary>
    private static void Write(PBMessage.GM_BlessEatAllReturn value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessEatAllReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEatAllReturn), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.result, writer);
        System.Collections.Generic.List<int> foodGrid = value.foodgrid;
        if (foodGrid != null) {
            foreach (int grid in foodGrid) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
            }
        }
        // dstblessdata is nested as a length-delimited sub-message in field 3, whose header byte
        // is 1A. It is omitted entirely when null.
        PBMessage.GM_BlessData blessData = value.dstblessdata;
        if (blessData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Write so the writer can put the
            // correct length prefix before the nested bytes. The token must be passed back to
            // EndSubItem for the same sub-item.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(blessData, writer);
            Write(blessData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads GM_BlessEatAllReturn, accepting field 2 in either packed or unpacked form, and merges
    /// a nested GM_BlessData from field 3.
    /// </summary>
    private static PBMessage.GM_BlessEatAllReturn Read(PBMessage.GM_BlessEatAllReturn value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessEatAllReturn();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.result = reader.ReadInt32();
                    break;
                // foodGrid starts as the object's existing list, or as a new list when that is
                // null, and the values read for field 2 are added to it.
                case 2: {
                    System.Collections.Generic.List<int> foodGrid = value.foodgrid;
                    if (foodGrid == null) {
                        foodGrid = new System.Collections.Generic.List<int>();
                    }
                    // The packed form is one length-delimited block of varints, and HasSubValue
                    // loops until that block ends. For example, 12 02 04 09 yields 4 and then 9.
                    if (reader.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            foodGrid.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        // In the unpacked form the first value's header was already read.
                        // TryReadFieldHeader then consumes further headers only while they carry
                        // the same field number. Any other header makes it return false and is
                        // left for ReadFieldHeader in the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            foodGrid.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 3: {
                    // The current dstblessdata is passed in, so a second field-3 occurrence merges
                    // into the same object instead of replacing it. EndSubItem returns the reader
                    // to the outer message's bounds.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBMessage.GM_BlessData blessData = Read(value.dstblessdata, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (blessData != null) {
                        value.dstblessdata = blessData;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessEatAllReturn();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same layout as GM_BlessEatAllReturn without foodgrid: result in field 1 and dstblessdata in
    /// field 3. Field number 2 is unused here, and the reader below must keep matching 3.
    /// </summary>
    private static void Write(PBMessage.GM_BlessEatReturn value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessEatReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEatReturn), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.result, writer);
        PBMessage.GM_BlessData blessData = value.dstblessdata;
        if (blessData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(blessData, writer);
            Write(blessData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads result and the nested GM_BlessData. As elsewhere, the existing dstblessdata is passed
    /// to the nested Read so repeated field-3 data merges.
    /// </summary>
    private static PBMessage.GM_BlessEatReturn Read(PBMessage.GM_BlessEatReturn value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessEatReturn();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.result = reader.ReadInt32();
                    break;
                // Field 3 is the nested bless data. Its sub-item bounds are opened before the
                // nested Read and closed after it, matching the write side.
                case 3: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBMessage.GM_BlessData blessData = Read(value.dstblessdata, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (blessData != null) {
                        value.dstblessdata = blessData;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessEatReturn();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Fields 1 and 3 to 6 are always written. Field 2 is written only when the name is non-null,
    /// and fields 7 and 8 only when non-zero. A zero m_hadbless or m_mxcount therefore produces no
    /// bytes, and the reader leaves it at the object's existing value.
    /// </summary>
    private static void Write(PBMessage.GM_BlessInfo value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessInfo), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_blessid, writer);
        string blessName = value.m_blessname;
        if (blessName != null) {
            // A string is length-delimited: its length, then its UTF-8 bytes. For example, "ab"
            // becomes 12 02 61 62.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(blessName, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_blesscount, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_costtype, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_cost, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_postion, writer);
        int hadBless = value.m_hadbless;
        if (hadBless != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(hadBless, writer);
        }
        int maxCount = value.m_mxcount;
        if (maxCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(maxCount, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the eight GM_BlessInfo fields. Any field missing from the input, including 7 and 8,
    /// which Write omits when zero, keeps the object's current value.
    /// </summary>
    private static PBMessage.GM_BlessInfo Read(PBMessage.GM_BlessInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessInfo();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.m_blessid = reader.ReadInt32();
                    break;
                case 2: {
                    // The null check means a null from the reader never overwrites an existing
                    // m_blessname.
                    string blessName = reader.ReadString();
                    if (blessName != null) {
                        value.m_blessname = blessName;
                    }
                    break;
                }
                case 3:
                    value.m_blesscount = reader.ReadInt32();
                    break;
                case 4:
                    value.m_costtype = reader.ReadInt32();
                    break;
                case 5:
                    value.m_cost = reader.ReadInt32();
                    break;
                case 6:
                    value.m_postion = reader.ReadInt32();
                    break;
                case 7:
                    // Fields 7 and 8 appear only when non-zero on the sender's side. When present,
                    // they are plain 32-bit varints like the rest.
                    value.m_hadbless = reader.ReadInt32();
                    break;
                case 8:
                    value.m_mxcount = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessInfo();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// state is always written. Each entry of m_datas becomes its own field-2 sub-message, and each
    /// entry of m_logs its own field-3 string. A null list writes nothing for that field.
    /// </summary>
    private static void Write(PBMessage.GM_BlessListReturn value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessListReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessListReturn), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.state, writer);
        System.Collections.Generic.List<PBMessage.GM_BlessInfo> datas = value.m_datas;
        if (datas != null) {
            foreach (PBMessage.GM_BlessInfo info in datas) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // Each element gets its own StartSubItem/EndSubItem pair, so every GM_BlessInfo
                // carries its own length prefix.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                Write(info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        System.Collections.Generic.List<string> logs = value.m_logs;
        if (logs != null) {
            foreach (string log in logs) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(log, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads GM_BlessListReturn, collecting consecutive repeated sub-messages for field 2 and
    /// repeated strings for field 3 into local lists.
    /// </summary>
    private static PBMessage.GM_BlessListReturn Read(PBMessage.GM_BlessListReturn value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessListReturn();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.state = reader.ReadInt32();
                    break;
                case 2: {
                    System.Collections.Generic.List<PBMessage.GM_BlessInfo> datas = value.m_datas;
                    if (datas == null) {
                        datas = new System.Collections.Generic.List<PBMessage.GM_BlessInfo>();
                    }
                    // The loop handles a run of consecutive field-2 entries in one pass.
                    // TryReadFieldHeader stops at the first header with a different number, which
                    // the outer loop then reads.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing default, which is null, makes the nested Read create a new
                        // GM_BlessInfo for every element, so separate entries never merge into one
                        // object.
                        PBMessage.GM_BlessInfo info = Read(default(PBMessage.GM_BlessInfo), reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        datas.Add(info);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 3: {
                    System.Collections.Generic.List<string> logs = value.m_logs;
                    if (logs == null) {
                        logs = new System.Collections.Generic.List<string>();
                    }
                    // Strings are length-delimited, so there is no packed form to check for. Each
                    // string arrives under its own field-3 header and is read in this loop.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        logs.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessListReturn();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the single m_blessid as field 1, even when it is 0, followed by extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BlessOperRequest value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessOperRequest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessOperRequest), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_blessid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads GM_BlessOperRequest. If the input has no field 1, m_blessid keeps the object's current
    /// value.
    /// </summary>
    private static PBMessage.GM_BlessOperRequest Read(PBMessage.GM_BlessOperRequest value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessOperRequest();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.m_blessid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessOperRequest();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// m_result (field 1) and m_blessid (field 3) are always written. m_log (field 2) is written
    /// only when non-null, so a null log takes no bytes.
    /// </summary>
    private static void Write(PBMessage.GM_BlessOperReturn value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_BlessOperReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessOperReturn), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_result, writer);
        string log = value.m_log;
        if (log != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(log, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_blessid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads GM_BlessOperReturn. Fields may come in any order, and an absent field 2 leaves m_log
    /// unchanged.
    /// </summary>
    private static PBMessage.GM_BlessOperReturn Read(PBMessage.GM_BlessOperReturn value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new PBMessage.GM_BlessOperReturn();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1:
                    value.m_result = reader.ReadInt32();
                    break;
                case 2: {
                    // As with the other string fields, the null guard keeps an existing m_log from
                    // being overwritten with null.
                    string log = reader.ReadString();
                    if (log != null) {
                        value.m_log = log;
                    }
                    break;
                }
                case 3:
                    value.m_blessid = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new PBMessage.GM_BlessOperReturn();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
