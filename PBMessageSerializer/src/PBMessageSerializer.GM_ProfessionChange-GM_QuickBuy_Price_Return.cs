/*
 * Converts a set of game message classes to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write checks that the object's runtime type is
 * exactly the expected class and writes its fields in ascending field-number order. Nested
 * messages go through the matching Write overload inside a length-prefixed sub-item, and each
 * Write ends by replaying stored unknown fields. Each Read loops over field headers until the
 * reader reports the end of the current message, creating and registering its target object the
 * first time it needs one. Unrecognized field numbers are kept as extension data so a later Write
 * can emit them again. Nested calls share one reader or writer, so StartSubItem and EndSubItem
 * must bracket each nested call in that order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes professionID as a varint under field 1, even when its value is zero, so the field is
    /// always present in the output.
    /// </summary>
    private static void Write(PBMessage.GM_ProfessionChange obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_ProfessionChange)obj;
        // The cast above succeeds for a derived instance too. This exact-type comparison stops
        // such an object from being written with only this class's fields: it is handed to
        // ThrowUnexpectedSubtype before anything reaches the writer.
        if (obj.GetType() != typeof(PBMessage.GM_ProfessionChange)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProfessionChange), obj.GetType());
        int val = typed.professionID;
        // For example, professionID 3 becomes bytes 08 03: the tag is (1<<3)|0 = 8, followed by
        // the varint 3. A negative value is sign-extended, so it takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        // Re-emits unknown fields captured by an earlier Read, after the known ones, so fields
        // this code does not recognize survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Merges the current message into obj, or into a new instance when obj is null, and returns
    /// the instance that was filled.
    /// </summary>
    private static PBMessage.GM_ProfessionChange Read(PBMessage.GM_ProfessionChange obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or 0 at the end of this message or
        // enclosing sub-item, which ends the loop. A repeated field 1 overwrites the earlier
        // value, so the last occurrence wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // Creation waits until a field actually arrives. NoteObject registers the new
                    // instance with the reader right away, before any of its contents are read.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChange(), reader);
                    int val = reader.ReadInt32();
                    obj.professionID = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChange(), reader);
                    // An unrecognized field is not dropped but copied into obj's extension data,
                    // which the matching Write replays.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Covers input with no fields at all, such as a zero-length sub-item: the loop never runs,
        // and a freshly constructed instance is returned instead of null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChange(), reader);
        return obj;
    }
    /// <summary>
    /// Same layout as GM_ProfessionChange, with result as the only known field, under number 1.
    /// </summary>
    private static void Write(PBMessage.GM_ProfessionChangeReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_ProfessionChangeReturn)obj;
        if (obj.GetType() != typeof(PBMessage.GM_ProfessionChangeReturn)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProfessionChangeReturn), obj.GetType());
        int val = typed.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Reads field 1 into result. Any other number goes to extension data, and an empty message
    /// still yields a new instance.
    /// </summary>
    private static PBMessage.GM_ProfessionChangeReturn Read(PBMessage.GM_ProfessionChangeReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChangeReturn(), reader);
                    int val = reader.ReadInt32();
                    obj.result = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChangeReturn(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ProfessionChangeReturn(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the seven known fields in field-number order. Scalars 1, 2, 5 and 7 are written
    /// unconditionally. The three lists are skipped when null and otherwise emit one header per
    /// element, so a null list and an empty list produce identical bytes.
    /// </summary>
    private static void Write(PBMessage.GM_PVEDataTran obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_PVEDataTran)obj;
        if (obj.GetType() != typeof(PBMessage.GM_PVEDataTran)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_PVEDataTran), obj.GetType());
        // One uint local is reused for every unsigned scalar and for each fbTypeID element, since
        // they all share the same varint encoding.
        uint val = typed.playerCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        val = typed.fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        {
            // Each fbTypeID value gets its own field-3 header, the unpacked form. Values 1 and 2
            // give bytes 18 01 18 02, where tag 0x18 is (3<<3)|0.
            var _collection = typed.fbTypeID;
            if (_collection != null)
            {
                var _iter = _collection;
                for (int i = 0; i < _iter.Count; i ++)
                {
                    val = _iter[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
        }
        {
            var _collection = typed.filename;
            if (_collection != null)
            {
                var _iter = _collection;
                for (int i = 0; i < _iter.Count; i ++)
                {
                    string tmp = _iter[i];
                    // Strings are length-delimited: tag 0x22, which is (4<<3)|2, then the UTF-8
                    // byte count, then the bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }
        }
        val = typed.fbLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        {
            // roleInfoTran entries are written in list order, one field-6 header per element.
            var _collection = typed.roleInfoTran;
            if (_collection != null)
            {
                var _iter = _collection;
                for (int i = 0; i < _iter.Count; i ++)
                {
                    var tmp = _iter[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the element becomes
                    // a length-prefixed block under field 6. The token returned here must go back
                    // to EndSubItem for this same element, so the pairs cannot be interleaved.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                    // Overload resolution on the element's static type picks the Write for that
                    // nested message.
                    Write(tmp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        val = typed.battletype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // Unknown fields go last, after battletype.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Accepts the seven fields in any mix and order. Scalars take the last value seen, and each
    /// list case gathers a whole run of consecutive same-numbered entries in one pass.
    /// </summary>
    private static PBMessage.GM_PVEDataTran Read(PBMessage.GM_PVEDataTran obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    uint val = reader.ReadUInt32();
                    obj.playerCount = val;
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    uint val = reader.ReadUInt32();
                    obj.fbID = val;
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    var _collection = obj.fbTypeID;
                    if (_collection == null) _collection = new global::System.Collections.Generic.List<uint>();
                    // Accepts both encodings of a repeated uint. A String wire type means the
                    // values are packed into one length-delimited block; anything else means one
                    // varint per header, which is the form Write produces.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem reads the packed block's length prefix and bounds the
                        // following reads to it.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Reads varints until the block is used up. For example, bytes 1A 03 01 02
                        // 03 (tag (3<<3)|2, length 3) give the values 1, 2 and 3.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            _collection.Add(reader.ReadUInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The current field number is kept so TryReadFieldHeader consumes the next
                        // header only when it repeats that number. Any other header is left for
                        // the outer loop to read normally.
                        var tmp = reader.FieldNumber;
                        // A do-while is used because the outer loop has already consumed the first
                        // element's header, so at least one value is always read here.
                        do _collection.Add(reader.ReadUInt32());
                        while (reader.TryReadFieldHeader(tmp));
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    var _collection = obj.filename;
                    if (_collection == null) _collection = new global::System.Collections.Generic.List<string>();
                    // Strings are read only in the one-per-header form. A run of field-4 entries
                    // is collected here rather than taking one trip per element through the
                    // switch.
                    var tmp = reader.FieldNumber;
                    do _collection.Add(reader.ReadString());
                    while (reader.TryReadFieldHeader(tmp));
                    break;
                }
                case 5:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    uint val = reader.ReadUInt32();
                    obj.fbLevel = val;
                    break;
                }
                case 6:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    var _collection = obj.roleInfoTran;
                    if (_collection == null) _collection = new global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran>();
                    // Each field-6 entry is its own length-prefixed sub-item. StartSubItem limits
                    // the nested Read to that length, so its header loop stops at the block's end
                    // instead of consuming the parent's remaining fields.
                    var tmp = reader.FieldNumber;
                    do {var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The null cast only selects the overload for the element type and hands it no
                    // existing instance to merge into.
                    var item = Read((PBMessage.GM_RoleInfoTran)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    _collection.Add(item); }
                    while (reader.TryReadFieldHeader(tmp));
                    break;
                }
                case 7:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    uint val = reader.ReadUInt32();
                    obj.battletype = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still produces a freshly constructed instance.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVEDataTran(), reader);
        return obj;
    }
    /// <summary>
    /// Writes fbID, camps and the roleInfoTran list as fields 1 to 3. camps is signed and goes
    /// through WriteInt32, so a negative value takes ten bytes on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_PVPDataTran obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_PVPDataTran)obj;
        if (obj.GetType() != typeof(PBMessage.GM_PVPDataTran)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_PVPDataTran), obj.GetType());
        uint val = typed.fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // A separate int local is needed because val is typed uint.
        int val0 = typed.camps;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        {
            // List elements become consecutive field-3 sub-items in list order.
            var _collection = typed.roleInfoTran;
            if (_collection != null)
            {
                var _iter = _collection;
                for (int i = 0; i < _iter.Count; i ++)
                {
                    var tmp = _iter[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Mirrors the Write: fields 1 and 2 keep their last occurrence, and consecutive field-3
    /// entries are read one sub-item at a time.
    /// </summary>
    private static PBMessage.GM_PVPDataTran Read(PBMessage.GM_PVPDataTran obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVPDataTran(), reader);
                    uint val = reader.ReadUInt32();
                    obj.fbID = val;
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVPDataTran(), reader);
                    int val = reader.ReadInt32();
                    obj.camps = val;
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVPDataTran(), reader);
                    var _collection = obj.roleInfoTran;
                    if (_collection == null) _collection = new global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran>();
                    var tmp = reader.FieldNumber;
                    // Each element's sub-item is opened, read with the nested Read and closed
                    // before the next header is examined.
                    do {var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var item = Read((PBMessage.GM_RoleInfoTran)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    _collection.Add(item); }
                    while (reader.TryReadFieldHeader(tmp));
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVPDataTran(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PVPDataTran(), reader);
        return obj;
    }
    /// <summary>
    /// name is written only when non-null, so a null name and an absent field look the same. rank
    /// is always written, including when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_PvpRank obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_PvpRank)obj;
        if (obj.GetType() != typeof(PBMessage.GM_PvpRank)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_PvpRank), obj.GetType());
        {
            string val = typed.name;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
        }
        int val0 = typed.rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Reads name and rank. A message that lacks field 1 leaves name as the instance already had
    /// it, because the assignment happens only inside case 1.
    /// </summary>
    private static PBMessage.GM_PvpRank Read(PBMessage.GM_PvpRank obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRank(), reader);
                    string val = reader.ReadString();
                    // name is assigned only for a non-null read result, and otherwise keeps its
                    // prior value.
                    if (val != null)
                    {
                        obj.name = val;
                    }
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRank(), reader);
                    int val = reader.ReadInt32();
                    obj.rank = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRank(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRank(), reader);
        return obj;
    }
    /// <summary>
    /// Writes roleId, then each rankInfo entry as a length-prefixed sub-item under field 2, in list
    /// order.
    /// </summary>
    private static void Write(PBMessage.GM_PvpRankInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_PvpRankInfo)obj;
        if (obj.GetType() != typeof(PBMessage.GM_PvpRankInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_PvpRankInfo), obj.GetType());
        int val = typed.roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        {
            var _collection = typed.rankInfo;
            if (_collection != null)
            {
                var _iter = _collection;
                for (int i = 0; i < _iter.Count; i ++)
                {
                    var tmp = _iter[i];
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Reads roleId and the ranking entries. Elements are added in the order they appear on the
    /// wire.
    /// </summary>
    private static PBMessage.GM_PvpRankInfo Read(PBMessage.GM_PvpRankInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRankInfo(), reader);
                    int val = reader.ReadInt32();
                    obj.roleId = val;
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRankInfo(), reader);
                    var _collection = obj.rankInfo;
                    if (_collection == null) _collection = new global::System.Collections.Generic.List<PBMessage.GM_PvpRank>();
                    var tmp = reader.FieldNumber;
                    do {var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // With null passed in, the GM_PvpRank Read above always returns a fresh
                    // instance, even for a zero-length sub-item, so each field-2 entry yields
                    // exactly one element.
                    var item = Read((PBMessage.GM_PvpRank)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    _collection.Add(item); }
                    while (reader.TryReadFieldHeader(tmp));
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRankInfo(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_PvpRankInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ownerid, gmid and type as fields 1 to 3, all unconditionally. gmid is 64-bit and goes
    /// through WriteInt64, so it is not narrowed to 32 bits.
    /// </summary>
    private static void Write(PBMessage.GM_QueryExDressable obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_QueryExDressable)obj;
        if (obj.GetType() != typeof(PBMessage.GM_QueryExDressable)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_QueryExDressable), obj.GetType());
        int val = typed.ownerid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        long val0 = typed.gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
        int val1 = typed.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Reads the three scalars back. The read width in each case must match what Write used for
    /// that field number, so field 2 uses ReadInt64.
    /// </summary>
    private static PBMessage.GM_QueryExDressable Read(PBMessage.GM_QueryExDressable obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryExDressable(), reader);
                    int val = reader.ReadInt32();
                    obj.ownerid = val;
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryExDressable(), reader);
                    long val = reader.ReadInt64();
                    obj.gmid = val;
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryExDressable(), reader);
                    int val = reader.ReadInt32();
                    obj.type = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryExDressable(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryExDressable(), reader);
        return obj;
    }
    /// <summary>
    /// Carries only targetid, written under field 1 even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_QueryOtherPlayer obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_QueryOtherPlayer)obj;
        if (obj.GetType() != typeof(PBMessage.GM_QueryOtherPlayer)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_QueryOtherPlayer), obj.GetType());
        int val = typed.targetid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Reads targetid. As in the other single-field messages, any other field number is kept as
    /// extension data.
    /// </summary>
    private static PBMessage.GM_QueryOtherPlayer Read(PBMessage.GM_QueryOtherPlayer obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryOtherPlayer(), reader);
                    int val = reader.ReadInt32();
                    obj.targetid = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryOtherPlayer(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QueryOtherPlayer(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the five int fields 1 to 5 with no default suppression. For example, objectid 7,
    /// number 1, price 100, times 0 and havetimes 0 give 08 07 10 01 18 64 20 00 28 00, with price
    /// 100 encoded as 0x64.
    /// </summary>
    private static void Write(PBMessage.GM_QuickBuy_Item obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_QuickBuy_Item)obj;
        if (obj.GetType() != typeof(PBMessage.GM_QuickBuy_Item)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_QuickBuy_Item), obj.GetType());
        int val = typed.objectid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val0 = typed.number;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        int val1 = typed.price;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        int val2 = typed.times;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        int val3 = typed.havetimes;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
    /// <summary>
    /// Each of the five cases overwrites one field. Fields missing from the input keep whatever
    /// value the instance already held or was constructed with.
    /// </summary>
    private static PBMessage.GM_QuickBuy_Item Read(PBMessage.GM_QuickBuy_Item obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    int val = reader.ReadInt32();
                    obj.objectid = val;
                    break;
                }
                case 2:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    int val = reader.ReadInt32();
                    obj.number = val;
                    break;
                }
                case 3:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    int val = reader.ReadInt32();
                    obj.price = val;
                    break;
                }
                case 4:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    int val = reader.ReadInt32();
                    obj.times = val;
                    break;
                }
                case 5:
                {
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    int val = reader.ReadInt32();
                    obj.havetimes = val;
                    break;
                }
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Even an empty message returns an instance rather than null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_QuickBuy_Item(), reader);
        return obj;
    }
    /// <summary>
    /// Writes result under field 1. When item is not null, it is written as a nested
    /// length-prefixed message under field 2; a null item produces no field 2 at all.
    /// </summary>
    private static void Write(PBMessage.GM_QuickBuy_Price_Return obj, global::ProtoBuf.ProtoWriter writer)
    {
        var typed = (PBMessage.GM_QuickBuy_Price_Return)obj;
        if (obj.GetType() != typeof(PBMessage.GM_QuickBuy_Price_Return)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_QuickBuy_Price_Return), obj.GetType());
        int val = typed.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        {
            var tmp = typed.item;
            if (tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The nested Write is chosen by the static type of item and runs between
                // StartSubItem and EndSubItem, which supply the length prefix for the nested
                // bytes.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                Write(tmp, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields are replayed after the nested item, keeping them last as in the other
        // messages.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(typed, writer);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
