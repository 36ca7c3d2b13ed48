/*
 * Provides protobuf-net Write and Read routines for a set of PBMessage types, one overload per
 * type, each binding fixed field numbers to wire types so the two directions agree byte for byte.
 * Write methods emit every known field through ProtoWriter, wrap nested message lists in
 * StartSubItem/EndSubItem while recursing into the matching overload, and finish with any
 * extension data carried on the object. Read methods loop over field headers until the reader
 * reports zero, create and register the target object the first time anything is read, dispatch on
 * field number, and store unknown fields as extension data. Nested list elements are read by
 * calling the matching Read overload with a null target inside a sub-item, so each element is
 * built fresh.
 */
#pragma warning disable CS0612, CS0618, CS1591

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the passed GM_LoginFBServer, or creates one when value is null; fields 1 and 2 are
    /// unsigned varints copied into roleID and FBID, and any other field number is kept as
    /// extension data rather than discarded.
    /// </summary>
    private static PBMessage.GM_LoginFBServer Read(PBMessage.GM_LoginFBServer value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
        // the loop; a scalar field that appears twice is simply overwritten, so the last
        // occurrence wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // Each case repeats the lazy creation so the instance exists before the first
                    // assignment; NoteObject registers the new object with the reader for
                    // protobuf-net's object tracking and belongs right after construction, once
                    // per instance.
                    if (value == null) { value = new PBMessage.GM_LoginFBServer(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.roleID = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServer(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.FBID = reader.ReadUInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServer(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    // AppendExtensionData needs a live object to attach the unknown field to,
                    // which is why creation happens first even in the default branch; Write
                    // re-emits these bytes after the known fields.
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        // An empty payload never enters the switch, so this still returns a non-null, registered
        // instance whose fields keep the values a new object starts with.
        if (value == null) { value = new PBMessage.GM_LoginFBServer(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes a GM_LoginFBServerResult as six numbered fields in ascending order. value must be
    /// non-null because GetType is called on it, and an instance of a derived type is rejected by
    /// ThrowUnexpectedSubtype since only this exact type's layout is encoded here.
    /// </summary>
    private static void Write(PBMessage.GM_LoginFBServerResult value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoginFBServerResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginFBServerResult), value.GetType());
        // Scalar fields are written unconditionally, zeros included; an unsigned varint takes one
        // byte up to 127, so result = 300 becomes header byte 0x08 followed by 0xAC 0x02.
        uint val0 = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        System.Collections.Generic.List<PBMessage.GM_NetRoleAction> val1 = value.m_myself;
        // A null list writes nothing and an empty list also writes nothing, so after a round trip
        // the reader cannot tell the two apart.
        if (val1 != null)
        {
            foreach (PBMessage.GM_NetRoleAction obj in val1)
            {
                // Every element gets its own field-2 header with the length-delimited wire type,
                // tag byte 0x12, so the repeated field is written unpacked, one entry per element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix for the nested message and EndSubItem
                // fills it in once the element's bytes are known; tokens must be closed in the
                // reverse order they were opened.
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
                // Overload resolution on the element's static type selects the Write overload for
                // GM_NetRoleAction.
                Write(obj, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
            }
        }
        uint val3 = value.fbtypeID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val3, writer);
        uint val4 = value.battletype;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val4, writer);
        uint val5 = value.fbserverid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val5, writer);
        uint val6 = value.fbid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(val6, writer);
        // Extension data captured by Read is appended after all known fields, so unknown fields
        // survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Counterpart of the Write above: fields 1 and 3 to 6 are unsigned varints, and field 2 is a
    /// run of length-delimited GM_NetRoleAction sub-messages.
    /// </summary>
    private static PBMessage.GM_LoginFBServerResult Read(PBMessage.GM_LoginFBServerResult value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.result = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    // An existing m_myself list is reused, so reading into a pre-filled instance
                    // appends elements rather than replacing them.
                    System.Collections.Generic.List<PBMessage.GM_NetRoleAction> val0 = value.m_myself;
                    if (val0 == null) val0 = new System.Collections.Generic.List<PBMessage.GM_NetRoleAction>();
                    // reader.FieldNumber still holds 2 here, and it is saved so the loop below can
                    // keep consuming consecutive entries carrying the same number.
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken val1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read inside its own sub-item bounded by its length
                        // prefix, and Read receives a null target so a fresh GM_NetRoleAction is
                        // built for every element.
                        PBMessage.GM_NetRoleAction item = Read((PBMessage.GM_NetRoleAction)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(val1, reader);
                        val0.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    break;
                }
                case 3:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.fbtypeID = reader.ReadUInt32();
                    break;
                }
                case 4:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.battletype = reader.ReadUInt32();
                    break;
                }
                case 5:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.fbserverid = reader.ReadUInt32();
                    break;
                }
                case 6:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.fbid = reader.ReadUInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    // Field numbers 7 and above, or any number not listed, are retained as
                    // extension data instead of being dropped.
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoginFBServerResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes three signed 32-bit values as varints in field order 1, 2, 3, always including zeros,
    /// then appends extension data.
    /// </summary>
    private static void Write(PBMessage.GM_LoginQueen_Info value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoginQueen_Info)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginQueen_Info), value.GetType());
        int val0 = value.queenlen;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 sign-extends negatives, so a value of -1 costs ten bytes on the wire while 0
        // to 127 cost one.
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        int val1 = value.yourplace;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        int val2 = value.waitsec;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Mirror of the Write above: fields 1, 2 and 3 are read as signed varints into queenlen,
    /// yourplace and waitsec; any field that is absent keeps the value a new instance starts with.
    /// </summary>
    private static PBMessage.GM_LoginQueen_Info Read(PBMessage.GM_LoginQueen_Info value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoginQueen_Info(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.queenlen = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoginQueen_Info(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.yourplace = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (value == null) { value = new PBMessage.GM_LoginQueen_Info(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.waitsec = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoginQueen_Info(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoginQueen_Info(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes sceneID as a varint and posx and posy as four-byte floats under the Fixed32 wire
    /// type; the reader has to use ReadSingle for fields 2 and 3 to match this encoding.
    /// </summary>
    private static void Write(PBMessage.GM_LoginSceneReturn value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoginSceneReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginSceneReturn), value.GetType());
        int val0 = value.sceneID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        float val1 = value.posx;
        // Field 2 with wire type Fixed32 gives tag byte 0x15, followed by exactly four bytes
        // regardless of the float's value, unlike the variable-length varints.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(val1, writer);
        float val2 = value.posy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(val2, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Reads sceneID and the two single-precision coordinates written above; an instance is created
    /// even for an empty payload, leaving all three at their initial values.
    /// </summary>
    private static PBMessage.GM_LoginSceneReturn Read(PBMessage.GM_LoginSceneReturn value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoginSceneReturn(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.sceneID = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoginSceneReturn(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.posx = reader.ReadSingle();
                    break;
                }
                case 3:
                {
                    if (value == null) { value = new PBMessage.GM_LoginSceneReturn(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.posy = reader.ReadSingle();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoginSceneReturn(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoginSceneReturn(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes the element type stored in GM_LoverResult.objects: objectid then objectcount, both
    /// signed varints and both present even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_LoverObject value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoverObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoverObject), value.GetType());
        int val0 = value.objectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        int val1 = value.objectcount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// The GM_LoverResult reader calls this with a null target inside a sub-item, so
    /// ReadFieldHeader returns 0 at the sub-item's length boundary rather than at the end of the
    /// whole stream.
    /// </summary>
    private static PBMessage.GM_LoverObject Read(PBMessage.GM_LoverObject value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoverObject(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.objectid = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoverObject(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.objectcount = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoverObject(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoverObject(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Single-field message: type is written as field 1 even when 0, so a zero still produces the
    /// two bytes 0x08 0x00 before any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_LoverRelive_Request value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoverRelive_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoverRelive_Request), value.GetType());
        int val0 = value.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Reads field 1 as a signed varint into type; every other field goes to extension data, and an
    /// empty payload yields a new instance.
    /// </summary>
    private static PBMessage.GM_LoverRelive_Request Read(PBMessage.GM_LoverRelive_Request value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoverRelive_Request(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.type = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoverRelive_Request(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoverRelive_Request(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes result as field 1, a signed varint, always present, followed by extension data.
    /// </summary>
    private static void Write(PBMessage.GM_LoverRelive_Return value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoverRelive_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoverRelive_Return), value.GetType());
        int val0 = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Reads result from field 1; like the other readers, it returns a registered instance even
    /// when no field is present.
    /// </summary>
    private static PBMessage.GM_LoverRelive_Return Read(PBMessage.GM_LoverRelive_Return value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoverRelive_Return(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.result = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoverRelive_Return(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoverRelive_Return(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes the int fields unconditionally, the two strings only when set, and the objects list
    /// as repeated field 8, all in ascending field order.
    /// </summary>
    private static void Write(PBMessage.GM_LoverResult value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoverResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoverResult), value.GetType());
        int val0 = value.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        string val1 = value.name;
        // name is skipped only when null, so an empty string is still sent as tag 0x12 followed by
        // a zero length.
        if (val1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(val1, writer);
        }
        int val2 = value.proffesion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        string val3 = value.gang;
        // gang, unlike name, is also skipped when empty, so an empty gang and a null gang both
        // leave field 4 absent on the wire.
        if (val3 != null && val3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(val3, writer);
        }
        int val4 = value.killed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        int val5 = value.died;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
        int val6 = value.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
        System.Collections.Generic.List<PBMessage.GM_LoverObject> val7 = value.objects;
        if (val7 != null)
        {
            foreach (PBMessage.GM_LoverObject obj in val7)
            {
                // Each GM_LoverObject gets its own field-8 header, tag byte 0x42, plus its own
                // length prefix, so n objects add n separate entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val8 = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
                Write(obj, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val8, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Counterpart of the Write above; the two string fields and the objects list need extra
    /// handling, and every other known field is a signed varint.
    /// </summary>
    private static PBMessage.GM_LoverResult Read(PBMessage.GM_LoverResult value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    string str1 = reader.ReadString();
                    // Assignment happens only for a non-null string, so the existing name is kept
                    // in that case; a zero-length payload is still assigned, giving an empty name.
                    if (str1 != null) value.name = str1;
                    break;
                }
                case 3:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.proffesion = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    string str1 = reader.ReadString();
                    if (str1 != null) value.gang = str1;
                    break;
                }
                case 5:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.killed = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.died = reader.ReadInt32();
                    break;
                }
                case 7:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 8:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    // As with m_myself above, an existing objects list is appended to rather than
                    // replaced.
                    System.Collections.Generic.List<PBMessage.GM_LoverObject> val0 = value.objects;
                    if (val0 == null) val0 = new System.Collections.Generic.List<PBMessage.GM_LoverObject>();
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken val1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBMessage.GM_LoverObject item = Read((PBMessage.GM_LoverObject)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(val1, reader);
                        val0.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoverResult(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes count, the repeated GM_LoverResult entries as field 2, and then objectid and
    /// objectcount only when they are non-zero.
    /// </summary>
    private static void Write(PBMessage.GM_LoverResultPack value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_LoverResultPack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoverResultPack), value.GetType());
        int val0 = value.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        System.Collections.Generic.List<PBMessage.GM_LoverResult> val1 = value.result;
        if (val1 != null)
        {
            foreach (PBMessage.GM_LoverResult obj in val1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
                // Each GM_LoverResult is written through its own overload, which in turn nests
                // GM_LoverObject sub-items, giving up to three levels of length-delimited messages
                // under one pack.
                Write(obj, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
            }
        }
        int val3 = value.objectid;
        // Fields 3 and 4 are omitted when 0, unlike count, so a reader sees an explicit 0 and a
        // missing field the same way; with objectid = 0 and objectcount = 5, only tag 0x20 and
        // value 0x05 follow the list.
        if (val3 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        }
        int val4 = value.objectcount;
        if (val4 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


    /// <summary>
    /// Reads count, the nested GM_LoverResult list, and the optional objectid and objectcount; when
    /// fields 3 and 4 are absent they keep the value the instance starts with.
    /// </summary>
    private static PBMessage.GM_LoverResultPack Read(PBMessage.GM_LoverResultPack value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.count = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    System.Collections.Generic.List<PBMessage.GM_LoverResult> val0 = value.result;
                    if (val0 == null) val0 = new System.Collections.Generic.List<PBMessage.GM_LoverResult>();
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken val1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Recurses into the GM_LoverResult reader, which reads its own nested
                        // GM_LoverObject list, each level bounded by the sub-item token opened
                        // just above.
                        PBMessage.GM_LoverResult item = Read((PBMessage.GM_LoverResult)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(val1, reader);
                        val0.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber1));
                    break;
                }
                case 3:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.objectid = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    value.objectcount = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if (value == null) { value = new PBMessage.GM_LoverResultPack(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
        return value;
    }


    /// <summary>
    /// Writes curfloor and nowpiece as fields 1 and 2, both signed varints and always present,
    /// followed by any extension data held on the object.
    /// </summary>
    private static void Write(PBMessage.GM_MagicTowerInfo value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_MagicTowerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MagicTowerInfo), value.GetType());
        int val0 = value.curfloor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        int val1 = value.nowpiece;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }


}
