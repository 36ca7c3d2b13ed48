public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a GM_3V3PlayerLeave as one varint field 1 holding roleID, followed by any unknown
    /// fields kept from an earlier read; obj must not be null, because obj.GetType() is called on
    /// it first.
    /// </summary>
    private static void Write(PBMessage.GM_3V3PlayerLeave obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted, so a subclass raises ThrowUnexpectedSubtype instead of
        // being written as its base type.
        if (obj.GetType() != typeof(PBMessage.GM_3V3PlayerLeave)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3V3PlayerLeave), obj.GetType());
        uint val = obj.roleID;
        // The header packs the field number and wire type as (1 << 3) | 0 = 0x08; roleID is
        // written even when zero, so a value of 300 becomes the bytes 08 AC 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        // Unknown fields captured by the Read method's default branch are re-emitted here, after
        // the known fields, so a message passes through with fields this code does not name.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the input or of the
    /// enclosing sub-message. obj may be null, in which case an instance is created lazily, or an
    /// existing instance, in which case fields present in the input overwrite its values and absent
    /// ones are kept.
    /// </summary>
    private static PBMessage.GM_3V3PlayerLeave Read(PBMessage.GM_3V3PlayerLeave obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    // The instance is created on the first field seen and registered with the
                    // reader through NoteObject before any value is assigned; a repeated field 1
                    // simply overwrites, so the last value wins.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3V3PlayerLeave(), source);
                    uint newRef0 = source.ReadUInt32();
                    obj.roleID = newRef0;
                    break;
                default:
                // Any field number other than 1 is not dropped but copied into the object's
                // extension data, which the matching Write later appends back.
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3V3PlayerLeave(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        // An empty message has no fields, so the loop body never runs; this line still creates an
        // instance, so the method never returns null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3V3PlayerLeave(), source);
        return obj;
    }
    /// <summary>
    /// Writes seven fields in ascending number order; the six numeric ones are always written,
    /// zeros included, while name (field 3) is left out when null.
    /// </summary>
    private static void Write(PBMessage.GM_3v3RankSingle obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_3v3RankSingle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3RankSingle), obj.GetType());
        uint val = obj.place;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        uint val0 = obj.roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
        // A null name produces no field at all, so a reader keeps its own name; an empty string,
        // by contrast, is written as header 0x1A followed by length 0.
        string val1 = obj.name;
        if (val1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        uint val2 = obj.profession;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        // score is the only signed field here and goes through WriteInt32, which sign-extends a
        // negative value such as -1 to a ten-byte varint, whereas the uint fields never exceed
        // five bytes.
        int val3 = obj.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        uint val4 = obj.kill;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val4, dest);
        uint val5 = obj.die;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The field numbers and value kinds in each case must match the Write above (1 place, 2
    /// roleid, 3 name, 4 profession, 5 score, 6 kill, 7 die); changing one side alone would put
    /// values into the wrong members.
    /// </summary>
    private static PBMessage.GM_3v3RankSingle Read(PBMessage.GM_3v3RankSingle obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    uint newRef0 = source.ReadUInt32();
                    obj.place = newRef0;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    uint newRef1 = source.ReadUInt32();
                    obj.roleid = newRef1;
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    // The null check means only a real string replaces name; when a non-null obj
                    // is passed in for merging, an absent field 3 leaves the previous name in
                    // place.
                    string newRef2 = source.ReadString();
                    if (newRef2 != null)
                    {
                        obj.name = newRef2;
                    }
                    break;
                case 4:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    uint newRef3 = source.ReadUInt32();
                    obj.profession = newRef3;
                    break;
                case 5:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    // Read as a signed varint to mirror WriteInt32, so the ten-byte encoding of -1
                    // comes back as -1.
                    int newRef4 = source.ReadInt32();
                    obj.score = newRef4;
                    break;
                case 6:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    uint newRef5 = source.ReadUInt32();
                    obj.kill = newRef5;
                    break;
                case 7:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                    uint newRef6 = source.ReadUInt32();
                    obj.die = newRef6;
                    break;
                // Fields numbered 8 and above are kept as extension data instead of being
                // discarded.
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        // Guarantees a non-null result for a message with no fields; the numeric members then keep
        // whatever values the constructor gives them.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3RankSingle(), source);
        return obj;
    }
    /// <summary>
    /// Writes result as a signed varint in field 1; unlike GM_3v3StartResult, whose result is uint,
    /// a negative code can be sent here and costs ten bytes.
    /// </summary>
    private static void Write(PBMessage.GM_3v3ReliveReturn obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_3v3ReliveReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3ReliveReturn), obj.GetType());
        int val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Same lazy-create and merge loop as the other readers: the instance appears on the first
    /// field, unknown fields go to extension data, and a non-null object is always returned.
    /// </summary>
    private static PBMessage.GM_3v3ReliveReturn Read(PBMessage.GM_3v3ReliveReturn obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ReliveReturn(), source);
                    int newRef0 = source.ReadInt32();
                    obj.result = newRef0;
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ReliveReturn(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ReliveReturn(), source);
        return obj;
    }
    /// <summary>
    /// Writes ten fields, all int except name; every int field is written unconditionally, so a
    /// record always carries at least nine headers with their values even when every stat is zero.
    /// </summary>
    private static void Write(PBMessage.GM_3v3ResultSingle obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_3v3ResultSingle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3ResultSingle), obj.GetType());
        // teamtype, like every int in this message, goes through WriteInt32, so negative values
        // are encoded as ten-byte varints rather than in zig-zag form.
        int val = obj.teamtype;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        string val0 = obj.name;
        if (val0 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val0, dest);
        }
        int val1 = obj.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        int val2 = obj.profession;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        int val3 = obj.kill;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        int val4 = obj.die;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        int val5 = obj.assist;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        int val6 = obj.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        int val7 = obj.roleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        int val8 = obj.extrascore;
        // extrascore as field 10 has the header (10 << 3) | 0 = 80, which still fits in one byte;
        // field numbers up to 15 keep a one-byte header, while 16 and higher need two.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above case by case; a field that appears twice in the input is applied
    /// twice, leaving the last value.
    /// </summary>
    private static PBMessage.GM_3v3ResultSingle Read(PBMessage.GM_3v3ResultSingle obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef0 = source.ReadInt32();
                    obj.teamtype = newRef0;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    // As in the other readers, a null string is ignored, so merging into an
                    // existing object keeps its previous name.
                    string newRef1 = source.ReadString();
                    if (newRef1 != null)
                    {
                        obj.name = newRef1;
                    }
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef2 = source.ReadInt32();
                    obj.level = newRef2;
                    break;
                case 4:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef3 = source.ReadInt32();
                    obj.profession = newRef3;
                    break;
                case 5:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef4 = source.ReadInt32();
                    obj.kill = newRef4;
                    break;
                case 6:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef5 = source.ReadInt32();
                    obj.die = newRef5;
                    break;
                case 7:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef6 = source.ReadInt32();
                    obj.assist = newRef6;
                    break;
                case 8:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef7 = source.ReadInt32();
                    obj.score = newRef7;
                    break;
                case 9:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef8 = source.ReadInt32();
                    obj.roleID = newRef8;
                    break;
                case 10:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                    int newRef9 = source.ReadInt32();
                    obj.extrascore = newRef9;
                    break;
                // Unrecognized fields are kept for re-emission, so fields added by a sender
                // survive when this reader's object is written out again.
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3ResultSingle(), source);
        return obj;
    }
    /// <summary>
    /// Writes roomid as an unsigned varint in field 1, followed only by retained extension data.
    /// </summary>
    private static void Write(PBMessage.GM_3v3Start obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_3v3Start)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3Start), obj.GetType());
        uint val = obj.roomid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// An input holding only unknown fields still yields an instance, with roomid at its default
    /// and those fields held as extension data.
    /// </summary>
    private static PBMessage.GM_3v3Start Read(PBMessage.GM_3v3Start obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3Start(), source);
                    uint newRef0 = source.ReadUInt32();
                    obj.roomid = newRef0;
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3Start(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3Start(), source);
        return obj;
    }
    /// <summary>
    /// result is unsigned here and written with WriteUInt32, so any value up to uint.MaxValue fits
    /// in at most five varint bytes.
    /// </summary>
    private static void Write(PBMessage.GM_3v3StartResult obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_3v3StartResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3StartResult), obj.GetType());
        uint val = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses ReadUInt32 to match the unsigned write; the lazy creation and extension-data handling
    /// are the same as in the other readers.
    /// </summary>
    private static PBMessage.GM_3v3StartResult Read(PBMessage.GM_3v3StartResult obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3StartResult(), source);
                    uint newRef0 = source.ReadUInt32();
                    obj.result = newRef0;
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3StartResult(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_3v3StartResult(), source);
        return obj;
    }
    /// <summary>
    /// Writes m_gmid as a 64-bit signed varint in field 1; such a value takes up to ten bytes, and
    /// a negative one always takes ten.
    /// </summary>
    private static void Write(PBMessage.GM_AcceptTask obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_AcceptTask)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AcceptTask), obj.GetType());
        long val = obj.m_gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static PBMessage.GM_AcceptTask Read(PBMessage.GM_AcceptTask obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AcceptTask(), source);
                    // ReadInt64 pairs with the WriteInt64 above, so the full 64-bit range
                    // round-trips.
                    long newRef0 = source.ReadInt64();
                    obj.m_gmid = newRef0;
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AcceptTask(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AcceptTask(), source);
        return obj;
    }
    /// <summary>
    /// Writes up to four fields: the two strings when non-null, the nested GM_AccountLog as a
    /// length-delimited sub-message when non-null, and m_activatekey only when it is neither null
    /// nor empty.
    /// </summary>
    private static void Write(PBMessage.GM_AccountCreate obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_AccountCreate)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountCreate), obj.GetType());
        string val = obj.m_AccountName;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
        string val0 = obj.m_Password;
        if (val0 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val0, dest);
        }
        PBMessage.GM_AccountLog val1 = obj.accountLogInfo;
        if (val1 != null)
        {
            // A nested message uses wire type String, that is length-delimited: header (3 << 3) |
            // 2 = 0x1A, then the byte length of the sub-message, then its fields.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem must bracket the nested Write in this order; the token
            // from the first call lets the second complete the length prefix once the size of the
            // sub-message is known.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            PBMessageSerializer.Write(val1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        string val2 = obj.m_activatekey;
        // Unlike the other strings in this file, an empty key is treated like a missing one and is
        // not written, so after a round trip an empty m_activatekey comes back as whatever the
        // constructor sets.
        if (val2 != null && val2 != "" )
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the four fields in whatever order they arrive; the nested log message is decoded
    /// through the GM_AccountLog Read overload inside a bounded sub-item.
    /// </summary>
    private static PBMessage.GM_AccountCreate Read(PBMessage.GM_AccountCreate obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
                    string newRef0 = source.ReadString();
                    if (newRef0 != null)
                    {
                        obj.m_AccountName = newRef0;
                    }
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
                    string newRef1 = source.ReadString();
                    if (newRef1 != null)
                    {
                        obj.m_Password = newRef1;
                    }
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
                    // The current accountLogInfo is handed to the nested reader, so it can fill an
                    // existing instance; when it is null, the nested reader receives null.
                    PBMessage.GM_AccountLog subType = obj.accountLogInfo;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested loop's ReadFieldHeader returns 0 at the end of the
                    // sub-message instead of consuming outer fields; EndSubItem then restores the
                    // outer limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    PBMessage.GM_AccountLog newRef2 = PBMessageSerializer.Read(subType, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    PBMessage.GM_AccountLog newRef3 = newRef2;
                    // Only a non-null result replaces accountLogInfo, so this branch never clears
                    // an existing value.
                    if (newRef3 != null)
                    {
                        obj.accountLogInfo = newRef3;
                    }
                    break;
                case 4:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
                    string newRef4 = source.ReadString();
                    if (newRef4 != null)
                    {
                        obj.m_activatekey = newRef4;
                    }
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreate(), source);
        return obj;
    }
    /// <summary>
    /// Writes the two int fields unconditionally and the two strings only when non-null; m_Result
    /// and m_AccountID are signed, so a negative value takes ten varint bytes.
    /// </summary>
    private static void Write(PBMessage.GM_AccountCreateReturn obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_AccountCreateReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountCreateReturn), obj.GetType());
        int val = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        int val0 = obj.m_AccountID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
        string val1 = obj.m_AccountName;
        if (val1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        string val2 = obj.m_Password;
        if (val2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The field numbers here differ from GM_AccountCreate, with the name at 3 and the password at
    /// 4, so each message must be read with its own overload.
    /// </summary>
    private static PBMessage.GM_AccountCreateReturn Read(PBMessage.GM_AccountCreateReturn obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
                    int newRef0 = source.ReadInt32();
                    obj.m_Result = newRef0;
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
                    int newRef1 = source.ReadInt32();
                    obj.m_AccountID = newRef1;
                    break;
                case 3:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
                    string newRef2 = source.ReadString();
                    if (newRef2 != null)
                    {
                        obj.m_AccountName = newRef2;
                    }
                    break;
                case 4:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
                    string newRef3 = source.ReadString();
                    if (newRef3 != null)
                    {
                        obj.m_Password = newRef3;
                    }
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountCreateReturn(), source);
        return obj;
    }
    /// <summary>
    /// Writes the account name in field 1 when non-null; a null name leaves a message whose only
    /// content is any retained extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AccountExistRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_AccountExistRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountExistRequest), obj.GetType());
        string val = obj.m_AccountName;
        if (val != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// With a null obj and empty input, the result is a new instance whose m_AccountName keeps its
    /// default.
    /// </summary>
    private static PBMessage.GM_AccountExistRequest Read(PBMessage.GM_AccountExistRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountExistRequest(), source);
                    string newRef0 = source.ReadString();
                    if (newRef0 != null)
                    {
                        obj.m_AccountName = newRef0;
                    }
                    break;
                default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountExistRequest(), source);
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_AccountExistRequest(), source);
        return obj;
    }
}
