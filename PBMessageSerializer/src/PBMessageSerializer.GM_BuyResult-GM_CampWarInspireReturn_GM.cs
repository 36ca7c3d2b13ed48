public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a GM_BuyResult from the reader. When value is non-null, decoded data is merged into
    /// that instance. Field 1 holds embedded GM_SingleResult messages, and every other field number
    /// goes to extension data.
    /// </summary>
    private static PBMessage.GM_BuyResult Read(PBMessage.GM_BuyResult value, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-message is exhausted, so the
        // loop stops there; any positive number is the field just announced.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily, on the first field actually seen, so a
            // caller-supplied value is kept and merged into rather than replaced.
            if (value == null)
            {
                value = new PBMessage.GM_BuyResult();
                // Registers the new instance with the reader right after construction, before any
                // of its fields are read.
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // When value.result already holds a list, decoded items are appended to that
                    // same list, so earlier entries are kept rather than cleared.
                    System.Collections.Generic.List<PBMessage.GM_SingleResult> results = value.result;
                    if (results == null)
                    {
                        results = new System.Collections.Generic.List<PBMessage.GM_SingleResult>();
                    }
                    // Remembers the field number so TryReadFieldHeader below consumes further
                    // headers only while they repeat this same field; a different field number
                    // ends the do/while and goes back to the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each element is a length-delimited sub-message; the token marks its
                        // boundary so the nested Read stops at the element's end instead of
                        // running on into the outer message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh GM_SingleResult for
                        // each element; for an element with no fields it still returns a new empty
                        // instance, never null.
                        PBMessage.GM_SingleResult item = Read((PBMessage.GM_SingleResult)null, reader);
                        // Must pair with the StartSubItem token above, in order, to restore the
                        // outer message's limits before the next header is read.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        results.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown field numbers are kept on the object as extension data rather than
                    // dropped, so Write can emit them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // Reached when the stream held no fields at all, for example a zero-length sub-message; an
        // empty instance is still created and registered so callers never get null back.
        if (value == null)
        {
            value = new PBMessage.GM_BuyResult();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes a GM_BuyTiredResult as six varint fields numbered 1 to 6, the same numbers its Read
    /// switches on. Only field 4 is skipped when its value is zero.
    /// </summary>
    private static void Write(PBMessage.GM_BuyTiredResult value, ProtoBuf.ProtoWriter writer)
    {
        // This writer knows only the fields of GM_BuyTiredResult itself, so a derived instance is
        // handed to ThrowUnexpectedSubtype rather than being written without its extra members.
        if (value.GetType() != typeof(PBMessage.GM_BuyTiredResult))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_BuyTiredResult), value.GetType());
        }
        // Field 1 is written even when m_result is 0, unlike field 4 below, so a zero result still
        // appears on the wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // int32 values go out as varints: 300 takes two bytes, while a negative value such as -1
        // is sign-extended to 64 bits and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(value.m_result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.hasbuy_times, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.nextneedgold, writer);
        // Field 4 is emitted only when tiredvalue is non-zero. With tiredvalue 0, fields 1, 2, 3,
        // 5 and 6 are written and field 4 is left out; a reader then keeps whatever tiredvalue the
        // target instance already had.
        int tiredValue = value.tiredvalue;
        if (tiredValue != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tiredValue, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.isdiscount, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.istiredvalueadd, writer);
        // Any unknown fields captured by an earlier Read are written back after the known fields,
        // so they survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes a GM_BuyTiredResult field by field. Any field absent from the stream keeps the value
    /// already on the instance, or the type's default when a new instance is created.
    /// </summary>
    private static PBMessage.GM_BuyTiredResult Read(PBMessage.GM_BuyTiredResult value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_BuyTiredResult();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                // Each case overwrites its member, so if a field number appears twice the later
                // value wins; for example, field 1 read as 2 and then as 7 leaves m_result at 7.
                case 1: value.m_result = reader.ReadInt32(); break;
                case 2: value.hasbuy_times = reader.ReadInt32(); break;
                case 3: value.nextneedgold = reader.ReadInt32(); break;
                // Because Write omits field 4 when tiredvalue is zero, merging into an existing
                // instance whose tiredvalue is 5 leaves it at 5 rather than resetting it to 0.
                case 4: value.tiredvalue = reader.ReadInt32(); break;
                case 5: value.isdiscount = reader.ReadInt32(); break;
                case 6: value.istiredvalueadd = reader.ReadInt32(); break;
                // Field numbers outside 1 to 6 are stored as extension data on the instance.
                default: reader.AppendExtensionData(value); break;
            }
        }
        // Covers a message with no fields, so the result is a registered default instance and
        // never null.
        if (value == null)
        {
            value = new PBMessage.GM_BuyTiredResult();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the single result member as varint field 1, always, even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_BuyTopFightTimeRet value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_BuyTopFightTimeRet))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_BuyTopFightTimeRet), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.result, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads field 1 into result and keeps every other field as extension data; a repeated field 1
    /// leaves the last value read.
    /// </summary>
    private static PBMessage.GM_BuyTopFightTimeRet Read(PBMessage.GM_BuyTopFightTimeRet value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_BuyTopFightTimeRet();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.result = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_BuyTopFightTimeRet();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes seven int32 members as varint fields 1 to 7 in ascending order, with none skipped for
    /// zero, then appends any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarBaseData_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarBaseData_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarBaseData_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_MaxCurrentKill, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_NowCurrentKill, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_WinNum, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_LoseNum, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Presit, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Money, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Inspire, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the writer above: field numbers 1 to 7 map to the same members, so changing a number
    /// on one side without the other would swap or lose values.
    /// </summary>
    private static PBMessage.GM_CampWarBaseData_GM Read(PBMessage.GM_CampWarBaseData_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarBaseData_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_MaxCurrentKill = reader.ReadInt32(); break;
                case 2: value.m_NowCurrentKill = reader.ReadInt32(); break;
                case 3: value.m_WinNum = reader.ReadInt32(); break;
                case 4: value.m_LoseNum = reader.ReadInt32(); break;
                case 5: value.m_Presit = reader.ReadInt32(); break;
                case 6: value.m_Money = reader.ReadInt32(); break;
                case 7: value.m_Inspire = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarBaseData_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the battle return members as varint fields 1 to 7, each unconditionally, after
    /// rejecting derived instances.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarBattleFight_Return_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarBattleFight_Return_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarBattleFight_Return_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Money, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_PersitNum, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_WinId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_RoseId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_WinCurrentKill, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_LoseCurrentKill, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes fields 1 to 7 into the members that the matching Write emits under the same numbers;
    /// unlisted numbers become extension data.
    /// </summary>
    private static PBMessage.GM_CampWarBattleFight_Return_GM Read(PBMessage.GM_CampWarBattleFight_Return_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarBattleFight_Return_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_Result = reader.ReadInt32(); break;
                case 2: value.m_Money = reader.ReadInt32(); break;
                case 3: value.m_PersitNum = reader.ReadInt32(); break;
                case 4: value.m_WinId = reader.ReadInt32(); break;
                case 5: value.m_RoseId = reader.ReadInt32(); break;
                case 6: value.m_WinCurrentKill = reader.ReadInt32(); break;
                case 7: value.m_LoseCurrentKill = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarBattleFight_Return_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes seven varint fields. Its numbering differs from the battle-return writer above: here
    /// field 1 is m_Num and m_WinId moves to field 2, so the two layouts are not interchangeable.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarBattleReport_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarBattleReport_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarBattleReport_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Num, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_WinId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_RoseId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_GoldNum, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_PresitNum, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_WinCurrentKill, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_LoseCurrentKill, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads the seven fields of GM_CampWarBattleReport_GM using the numbering of its own Write,
    /// where field 4 is m_GoldNum and field 5 is m_PresitNum.
    /// </summary>
    private static PBMessage.GM_CampWarBattleReport_GM Read(PBMessage.GM_CampWarBattleReport_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarBattleReport_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_Num = reader.ReadInt32(); break;
                case 2: value.m_WinId = reader.ReadInt32(); break;
                case 3: value.m_RoseId = reader.ReadInt32(); break;
                case 4: value.m_GoldNum = reader.ReadInt32(); break;
                case 5: value.m_PresitNum = reader.ReadInt32(); break;
                case 6: value.m_WinCurrentKill = reader.ReadInt32(); break;
                case 7: value.m_LoseCurrentKill = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarBattleReport_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes m_Result as field 1, always present, followed by any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarBattleResult_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarBattleResult_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarBattleResult_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Result, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes only field 1 into m_Result; a stream with no fields still yields a new instance
    /// whose m_Result keeps its default.
    /// </summary>
    private static PBMessage.GM_CampWarBattleResult_GM Read(PBMessage.GM_CampWarBattleResult_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarBattleResult_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_Result = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarBattleResult_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes m_Result as varint field 1 after the exact-type check, then any stored extension
    /// data.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarBattleSS_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarBattleSS_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarBattleSS_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Result, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads field 1 into m_Result and routes every other field number to extension data so it can
    /// be written back unchanged.
    /// </summary>
    private static PBMessage.GM_CampWarBattleSS_GM Read(PBMessage.GM_CampWarBattleSS_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarBattleSS_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_Result = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarBattleSS_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Encodes m_Kind as field 1, always written even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarInspireRequest_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarInspireRequest_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarInspireRequest_GM), value.GetType());
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Kind, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes field 1 into m_Kind; when a caller passes an existing instance and the stream lacks
    /// field 1, m_Kind is left as it was.
    /// </summary>
    private static PBMessage.GM_CampWarInspireRequest_GM Read(PBMessage.GM_CampWarInspireRequest_GM value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new PBMessage.GM_CampWarInspireRequest_GM();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1: value.m_Kind = reader.ReadInt32(); break;
                default: reader.AppendExtensionData(value); break;
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_CampWarInspireRequest_GM();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes m_Result as field 1 and m_Inspire as field 2, both unconditionally, then appends any
    /// extension data after them.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarInspireReturn_GM value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_CampWarInspireReturn_GM))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarInspireReturn_GM), value.GetType());
        }
        // Fields are emitted in ascending number order; any reader that switches on field numbers
        // accepts them in any order.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value.m_Inspire, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
