/*
 * Encodes and decodes a group of PBMessage types in the protocol buffers wire format, as overloads
 * of static Read and Write on the serializer model. Each Read walks field headers from a
 * ProtoReader, creates its target on first need, sets one member per known field number and keeps
 * unknown fields as extension data. Each Write checks the exact runtime type, emits every member
 * under a fixed field number and then appends the stored extension data. Nested messages are
 * framed with StartSubItem and EndSubItem around a call to the matching overload. The warnings
 * disabled here are restored at the end of the file.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges fields from the reader into obj, or into a new instance when obj is null, and returns
    /// it. A member whose field is absent from the stream keeps its value. A field sent twice ends
    /// with the last value read, because each case simply overwrites the member.
    /// </summary>
    private static PBMessage.GM_InstensifyAttribute_All Read(PBMessage.GM_InstensifyAttribute_All obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or zero once the current message or
        // sub-item is used up, which ends the loop. Every known case uses continue to fetch the
        // next header directly.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created lazily and registered with the reader through
                        // NoteObject before any member is set. Every branch repeats this guard
                        // because any field may arrive first.
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_All(), source); }
                        var argValue = source.ReadInt32();
                        obj.count = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_All(), source); }
                        var argObj = obj.allAttr is null ? new global::System.Collections.Generic.List<PBMessage.GM_InstensifyAttribute_PerValue>() : obj.allAttr;
                        // The field number is saved so the loop below can keep consuming entries
                        // while the following headers repeat that same number.
                        var oldField = source.FieldNumber;
                        // Each entry is a length-delimited sub-message. StartSubItem limits the
                        // reader to that entry's bytes, so the nested Read stops at its end, and
                        // EndSubItem checks the limit and returns the reader to the outer message.
                        do {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null cast selects the PerValue overload and makes it build a
                            // fresh element for every entry rather than reuse one.
                            var argItem = Read((PBMessage.GM_InstensifyAttribute_PerValue)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            argObj.Add(argItem);
                        } while (source.TryReadFieldHeader(oldField));
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_All(), source); }
                        var argValue = source.ReadInt32();
                        obj.levelNum = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_All(), source); }
                        // Unknown field numbers are not discarded but copied into obj's extension
                        // data, so a later Write emits them again after the known fields.
                        source.AppendExtensionData(obj);
                    }
                    // break leaves only the switch; the while loop goes on to the next header.
                    break;
            }
        }
        // An empty message reaches this point with obj still null, so the method returns a default
        // instance and never null.
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_All(), source); }
        return obj;
    }
    /// <summary>
    /// Writes all five PerValue members in field-number order. Every member is emitted even when it
    /// is zero, so a zero still costs two bytes: header byte 0x08 for field 1 and value byte 0x00.
    /// </summary>
    private static void Write(PBMessage.GM_InstensifyAttribute_PerValue obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; an instance of a derived class makes
        // ThrowUnexpectedSubtype throw. A null obj fails even earlier, with a
        // NullReferenceException from GetType.
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_InstensifyAttribute_PerValue))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InstensifyAttribute_PerValue), obj.GetType());
        var prop = obj.index;
        // The header packs the field number and wire type as (field << 3) | type, so field 1 as
        // Variant is the single byte 0x08 and field 5 is 0x28.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // WriteInt32 sign-extends a negative value to 64 bits, so it takes ten varint bytes;
        // positive values under 128 take one.
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.curLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.upRestSec;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.needStone;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.position;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        // Extension data gathered by Read from unknown fields is written back last, so a message
        // that is read and written again keeps fields this code does not handle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses the same merge pattern as the other Read overloads, for the five int fields of
    /// PerValue. This is the overload the list loop calls with a null target for each nested entry.
    /// </summary>
    private static PBMessage.GM_InstensifyAttribute_PerValue Read(PBMessage.GM_InstensifyAttribute_PerValue obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        var argValue = source.ReadInt32();
                        obj.index = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        var argValue = source.ReadInt32();
                        obj.curLevel = argValue;
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        var argValue = source.ReadInt32();
                        obj.upRestSec = argValue;
                        continue;
                    }
                case 4:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        var argValue = source.ReadInt32();
                        obj.needStone = argValue;
                        continue;
                    }
                case 5:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        var argValue = source.ReadInt32();
                        obj.position = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        // A PerValue sub-message with no fields still yields a new instance, so list entries
        // produced from an empty sub-message are never null.
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_InstensifyAttribute_PerValue(), source); }
        return obj;
    }
    /// <summary>
    /// Writes the single attrIndex member as field 1. A value of 0 still produces the two bytes
    /// 0x08 0x00 rather than an empty message.
    /// </summary>
    private static void Write(PBMessage.GM_IntensifyAttribute_CDToZero_Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntensifyAttribute_CDToZero_Request))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_CDToZero_Request), obj.GetType());
        var prop = obj.attrIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 into attrIndex; any other field number becomes extension data. An empty
    /// message yields a new instance with default members.
    /// </summary>
    private static PBMessage.GM_IntensifyAttribute_CDToZero_Request Read(PBMessage.GM_IntensifyAttribute_CDToZero_Request obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Request(), source); }
                        var argValue = source.ReadInt32();
                        obj.attrIndex = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Request(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Request(), source); }
        return obj;
    }
    /// <summary>
    /// Writes result, needStone and index as fields 1 to 3, in that order. The Read overload below
    /// expects the same numbers but accepts them in any order.
    /// </summary>
    private static void Write(PBMessage.GM_IntensifyAttribute_CDToZero_Result obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntensifyAttribute_CDToZero_Result))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_CDToZero_Result), obj.GetType());
        var prop = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.needStone;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field numbers 1, 2 and 3 map to result, needStone and index.
    /// </summary>
    private static PBMessage.GM_IntensifyAttribute_CDToZero_Result Read(PBMessage.GM_IntensifyAttribute_CDToZero_Result obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.result = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.needStone = argValue;
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.index = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Result(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_CDToZero_Result(), source); }
        return obj;
    }
    /// <summary>
    /// Writes type as field 1 and attrIndex as field 2. Example: type 1 and attrIndex 3 encode as
    /// the four bytes 0x08 0x01 0x10 0x03, followed by any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_IntensifyAttribute_Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntensifyAttribute_Request))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_Request), obj.GetType());
        var prop = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.attrIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes the two fields written above. A stream that holds only field 2 leaves type at the
    /// value obj already had, or at the default for a new instance.
    /// </summary>
    private static PBMessage.GM_IntensifyAttribute_Request Read(PBMessage.GM_IntensifyAttribute_Request obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Request(), source); }
                        var argValue = source.ReadInt32();
                        obj.type = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Request(), source); }
                        var argValue = source.ReadInt32();
                        obj.attrIndex = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Request(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Request(), source); }
        return obj;
    }
    /// <summary>
    /// Writes six int members as fields 1 to 6. The headers run 0x08, 0x10, 0x18, 0x20, 0x28, 0x30,
    /// because each is the field number shifted left three bits combined with Variant wire type 0.
    /// </summary>
    private static void Write(PBMessage.GM_IntensifyAttribute_Result obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntensifyAttribute_Result))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_Result), obj.GetType());
        var prop = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.curIntensifyLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.useType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.upRestSec;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.needStone;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field numbers here must stay in step with the Write above: 1 result, 2 index, 3
    /// curIntensifyLevel, 4 useType, 5 upRestSec, 6 needStone. Renumbering one side alone sends
    /// values to the wrong member or into extension data.
    /// </summary>
    private static PBMessage.GM_IntensifyAttribute_Result Read(PBMessage.GM_IntensifyAttribute_Result obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.result = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.index = argValue;
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.curIntensifyLevel = argValue;
                        continue;
                    }
                case 4:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.useType = argValue;
                        continue;
                    }
                case 5:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.upRestSec = argValue;
                        continue;
                    }
                case 6:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        var argValue = source.ReadInt32();
                        obj.needStone = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_Result(), source); }
        return obj;
    }
    /// <summary>
    /// Writes index, curLevel and needStone as fields 1 to 3. needStone is field 3 here but field 4
    /// in the PerValue message, so each message needs its own overload even where member names
    /// match.
    /// </summary>
    private static void Write(PBMessage.GM_IntensifyAttribute_UpFinish_Notify obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntensifyAttribute_UpFinish_Notify))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_UpFinish_Notify), obj.GetType());
        var prop = obj.index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.curLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        prop = obj.needStone;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the three Notify fields. As elsewhere, an obj passed in non-null is updated in place
    /// and returned.
    /// </summary>
    private static PBMessage.GM_IntensifyAttribute_UpFinish_Notify Read(PBMessage.GM_IntensifyAttribute_UpFinish_Notify obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_UpFinish_Notify(), source); }
                        var argValue = source.ReadInt32();
                        obj.index = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_UpFinish_Notify(), source); }
                        var argValue = source.ReadInt32();
                        obj.curLevel = argValue;
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_UpFinish_Notify(), source); }
                        var argValue = source.ReadInt32();
                        obj.needStone = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_UpFinish_Notify(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntensifyAttribute_UpFinish_Notify(), source); }
        return obj;
    }
    /// <summary>
    /// Writes scalars and three repeated sub-message lists, interleaved in field-number order 1 to
    /// 6. Each list element is written as its own field entry, so a list of three items yields
    /// three headers with the same number.
    /// </summary>
    private static void Write(PBMessage.GM_IntoCampWarReturn_GM obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_IntoCampWarReturn_GM))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntoCampWarReturn_GM), obj.GetType());
        var prop = obj.m_Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        // A null list writes nothing for field 2, and so does an empty one; Read then sees no
        // field 2 at all.
        var list = obj.m_RoleKill; if (list != null)
        {
            foreach (var item in list) 
            {
                // WireType.String marks a length-delimited entry; for field 2 the header byte is
                // (2 << 3) | 2 = 0x12.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem and EndSubItem wrap the nested Write so the element's encoded
                // length is placed ahead of its bytes. The token from StartSubItem must go to the
                // matching EndSubItem.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Overload resolution on the element's static type picks the Write for that
                // message.
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        // m_RestTime is written between the lists so the output stays in field-number order.
        prop = obj.m_RestTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        // Field 4 entries use the same length-delimited framing as field 2, with header byte 0x22;
        // a null list is skipped.
        var list0 = obj.m_CampWarBaseData; if (list0 != null)
        {
            foreach (var item in list0) 
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        // Field 5 entries follow the same framing, one header per element, with header byte 0x2A.
        var list1 = obj.m_PlayerIntoCampWar; if (list1 != null)
        {
            foreach (var item in list1) 
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        // m_IsAuto is written last among the known fields, as field 6 with header byte 0x30.
        prop = obj.m_IsAuto;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the scalar fields 1, 3 and 6 directly and gathers runs of fields 2, 4 and 5 as
    /// sub-messages. Each element is decoded through its own Read overload with a null target.
    /// </summary>
    private static PBMessage.GM_IntoCampWarReturn_GM Read(PBMessage.GM_IntoCampWarReturn_GM obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argValue = source.ReadInt32();
                        obj.m_Result = argValue;
                        continue;
                    }
                case 2:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argObj = obj.m_RoleKill is null ? new global::System.Collections.Generic.List<PBMessage.GM_RoleKill_GM>() : obj.m_RoleKill;
                        // Consecutive entries with the same field number are read in one do-while
                        // pass. Entries of one field that are interleaved with other fields start
                        // a new pass through this case.
                        var oldField = source.FieldNumber;
                        do {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null cast selects the GM_RoleKill_GM overload and forces a new
                            // element for each entry.
                            var argItem = Read((PBMessage.GM_RoleKill_GM)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            argObj.Add(argItem);
                        } while (source.TryReadFieldHeader(oldField));
                        continue;
                    }
                case 3:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argValue = source.ReadInt32();
                        obj.m_RestTime = argValue;
                        continue;
                    }
                case 4:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argObj = obj.m_CampWarBaseData is null ? new global::System.Collections.Generic.List<PBMessage.GM_CampWarBaseData_GM>() : obj.m_CampWarBaseData;
                        var oldField = source.FieldNumber;
                        do {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is bounded by StartSubItem and EndSubItem, so the element
                            // reader cannot run past its own length prefix.
                            var argItem = Read((PBMessage.GM_CampWarBaseData_GM)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            argObj.Add(argItem);
                        } while (source.TryReadFieldHeader(oldField));
                        continue;
                    }
                case 5:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argObj = obj.m_PlayerIntoCampWar is null ? new global::System.Collections.Generic.List<PBMessage.GM_PlayerIntoCampWar_GM>() : obj.m_PlayerIntoCampWar;
                        // The saved field number 5 makes TryReadFieldHeader stop at the first
                        // header that belongs to another field.
                        var oldField = source.FieldNumber;
                        do {
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var argItem = Read((PBMessage.GM_PlayerIntoCampWar_GM)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            argObj.Add(argItem);
                        } while (source.TryReadFieldHeader(oldField));
                        continue;
                    }
                case 6:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        var argValue = source.ReadInt32();
                        obj.m_IsAuto = argValue;
                        continue;
                    }
                default:
                    {
                        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
                        source.AppendExtensionData(obj);
                    }
                    break;
            }
        }
        // With no fields at all, the result is a fresh instance whose members this method has not
        // set.
        if (obj is null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_IntoCampWarReturn_GM(), source); }
        return obj;
    }
    /// <summary>
    /// Writes roleID as repeated field 1, one Variant entry per element rather than a packed block.
    /// No member other than the extension data follows.
    /// </summary>
    private static void Write(PBMessage.GM_InvidePlayerJoin obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (!ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_InvidePlayerJoin))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InvidePlayerJoin), obj.GetType());
        // A null or empty list writes no field 1 at all, so only extension data, if any, is
        // emitted.
        System.Collections.Generic.List<uint> list; list = obj.roleID; if (list != null)
        {
            foreach (var item in list) 
            {
                // Example: roleID [5, 300] writes 0x08 0x05 and then 0x08 0xAC 0x02, because 300
                // needs two varint bytes of seven bits each.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(item, dest);
            }
        }

        // Extension data is appended after the repeated field, as in every Write here.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
