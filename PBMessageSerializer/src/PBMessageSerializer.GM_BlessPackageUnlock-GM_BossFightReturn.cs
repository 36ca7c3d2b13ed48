/*
 * Serializes and deserializes a group of protobuf messages with protobuf-net's ProtoWriter and
 * ProtoReader, using private static Write and Read overloads that C# overload resolution selects
 * by the message type of the argument. Each Write rejects subclasses of its message type. It then
 * emits the known fields as tag/value pairs in ascending field-number order, and finally appends
 * any unknown fields kept from an earlier read. Each Read loops over field headers until the
 * reader reports the end of the current message and dispatches on the field number. It creates the
 * target object lazily and routes unrecognised numbers into extension data, so those fields
 * survive a read-then-write round trip. Nested GM_RankInfoSingle messages in
 * GM_BossFightInfoReturn are framed with sub-item tokens and handed to the GM_RankInfoSingle
 * overloads of the same class.
 */
using System;
using System.Collections.Generic;
using PBMessage;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a GM_BlessPackageUnlock as one always-present field, gridnum as a field-1 varint,
    /// even when it is zero, followed by any extension data. For example, gridnum = 150 produces
    /// the tag byte 0x08 (field 1 shifted left three bits, wire type 0) and then the varint bytes
    /// 0x96 0x01.
    /// </summary>
    private static void Write(PBMessage.GM_BlessPackageUnlock obj, global::ProtoBuf.ProtoWriter writer)
    {
        // obj must not be null, because GetType is called on it before anything is written. The
        // exact-type comparison makes ThrowUnexpectedSubtype raise an exception for a derived
        // type, so a subclass is never written with only the base fields.
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BlessPackageUnlock))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BlessPackageUnlock), type);
        }
        {
            global::System.Int32 val = obj.gridnum;
            // The header and value must be written as a pair and in this order. A value without
            // its header, or a header with a mismatched wire type, would leave the stream
            // unreadable for the matching Read.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Under the protobuf varint rules, negative Int32 values are sign-extended to 64 bits,
            // so -1 takes ten bytes on the wire.
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // Re-emits the unknown fields that Read stored through AppendExtensionData, so they are
        // not lost on a round trip. The cast requires the message type to implement IExtensible;
        // otherwise an InvalidCastException is thrown here, after the known fields have already
        // been written.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a GM_BlessPackageUnlock from the current message or sub-item, merging into obj when
    /// one is passed and creating a new instance otherwise. A field that repeats in the input
    /// overwrites the earlier value, so the last occurrence of field 1 wins.
    /// </summary>
    private static global::PBMessage.GM_BlessPackageUnlock Read(global::PBMessage.GM_BlessPackageUnlock obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 once the end of the current message or sub-item is reached,
        // which ends the loop. Each positive value is a field number, and the wire type stays on
        // the reader for the following value read.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // The object is created only when the first field arrives. NoteObject
                    // registers the new instance with the reader, as each creation of obj in these
                    // methods does.
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessPackageUnlock();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadInt32 decodes the pending varint, so a ten-byte sign-extended value from
                    // the writer comes back as the original negative number.
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.gridnum = tmp11;
                    break;
                }
                // Any field number other than 1 lands here, including numbers this code does not
                // know.
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessPackageUnlock();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The reader copies the whole field, tag and payload, into obj's extension
                    // store and consumes it so the loop can continue. Write emits it again later
                    // through ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Empty input, such as a zero-length sub-item, produces no headers at all. This fallback
        // still returns a registered, non-null instance, so Read never returns null.
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BlessPackageUnlock();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same single-field layout as the unlock request: result is written as a field-1 varint
    /// unconditionally, even when it is 0, so a reader always sees the field.
    /// </summary>
    private static void Write(PBMessage.GM_BlessPackageUnlockReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BlessPackageUnlockReturn))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BlessPackageUnlockReturn), type);
        }
        {
            global::System.Int32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirror of the GM_BlessPackageUnlockReturn writer. Field 1 goes to result, every other field
    /// becomes extension data, and an empty message yields a fresh instance.
    /// </summary>
    private static global::PBMessage.GM_BlessPackageUnlockReturn Read(global::PBMessage.GM_BlessPackageUnlockReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessPackageUnlockReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.result = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessPackageUnlockReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BlessPackageUnlockReturn();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes two always-emitted fields in ascending order: gmid as a 64-bit varint under field 1,
    /// and pos as a 32-bit varint under field 2. With gmid = 1 and pos = 3 the bytes are 0x08 0x01
    /// 0x10 0x03.
    /// </summary>
    private static void Write(PBMessage.GM_BlessUse obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BlessUse))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BlessUse), type);
        }
        {
            // gmid is Int64, so WriteInt64 is used. Values above Int32.MaxValue encode without
            // loss, and a negative gmid takes ten bytes.
            global::System.Int64 val = obj.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
        }
        {
            // Field 2's tag byte is 0x10 (2 << 3 | 0). Read dispatches by field number, so it does
            // not depend on the order in which these blocks write their fields.
            global::System.Int32 val1 = obj.pos;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BlessUse. Fields may arrive in any order, and a missing field leaves whatever value
    /// the object already held, whether it was passed in or freshly constructed.
    /// </summary>
    private static global::PBMessage.GM_BlessUse Read(global::PBMessage.GM_BlessUse obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessUse();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadInt64 pairs with the writer's WriteInt64; values outside the 32-bit
                    // range need this 64-bit read to come back intact.
                    global::System.Int64 tmp11 = reader.ReadInt64();
                    obj.gmid = tmp11;
                    break;
                }
                case 2: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessUse();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp32 = reader.ReadInt32();
                    obj.pos = tmp32;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessUse();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BlessUse();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes GM_BlessUseReturn as one always-present Int32 result under field 1, followed by
    /// extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BlessUseReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BlessUseReturn))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BlessUseReturn), type);
        }
        {
            global::System.Int32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BlessUseReturn with the same lazy-creation pattern: the object is created on the
    /// first field, and an empty instance is returned when the message has no fields.
    /// </summary>
    private static global::PBMessage.GM_BlessUseReturn Read(global::PBMessage.GM_BlessUseReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessUseReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.result = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BlessUseReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BlessUseReturn();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes result under field 1 as an unsigned varint. Because it is UInt32, there is no sign
    /// extension and the value takes at most five bytes; for example, 300 becomes 0xAC 0x02.
    /// </summary>
    private static void Write(PBMessage.GM_Bookmark_AddResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_Bookmark_AddResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Bookmark_AddResult), type);
        }
        {
            global::System.UInt32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_Bookmark_AddResult, pairing ReadUInt32 with the writer's WriteUInt32 so that values
    /// above Int32.MaxValue keep their unsigned meaning.
    /// </summary>
    private static global::PBMessage.GM_Bookmark_AddResult Read(global::PBMessage.GM_Bookmark_AddResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_Bookmark_AddResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.UInt32 tmp11 = reader.ReadUInt32();
                    obj.result = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_Bookmark_AddResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_Bookmark_AddResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same unsigned single-field layout as GM_Bookmark_AddResult, with result under field 1.
    /// </summary>
    private static void Write(PBMessage.GM_Bookmark_RemoveResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_Bookmark_RemoveResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Bookmark_RemoveResult), type);
        }
        {
            global::System.UInt32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_Bookmark_RemoveResult. Field 1 is decoded as UInt32, and any other field number is
    /// preserved as extension data.
    /// </summary>
    private static global::PBMessage.GM_Bookmark_RemoveResult Read(global::PBMessage.GM_Bookmark_RemoveResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_Bookmark_RemoveResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.UInt32 tmp11 = reader.ReadUInt32();
                    obj.result = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_Bookmark_RemoveResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_Bookmark_RemoveResult();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes only pagenum, under field number 2 rather than 1. The tag byte is therefore 0x10, so
    /// pagenum 5 is written as 0x10 0x05, and it is written even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_BookmarkAdd obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BookmarkAdd))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BookmarkAdd), type);
        }
        {
            global::System.Int32 val1 = obj.pagenum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Only field 2 is recognised. A field 1 in the input is not an error; it goes to extension
    /// data through the default branch and is re-emitted by Write.
    /// </summary>
    private static global::PBMessage.GM_BookmarkAdd Read(global::PBMessage.GM_BookmarkAdd obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 2: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkAdd();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp21 = reader.ReadInt32();
                    obj.pagenum = tmp21;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkAdd();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BookmarkAdd();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes record_count as field 1, then each element of pagenum as its own field-2 entry in
    /// list order, using the unpacked repeated encoding. For example, a list [4, 7] gives 0x10 0x04
    /// 0x10 0x07 after the count.
    /// </summary>
    private static void Write(PBMessage.GM_BookmarkAllRecord obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BookmarkAllRecord))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BookmarkAllRecord), type);
        }
        {
            // record_count is written even when it is 0, so field 1 always precedes the list
            // entries.
            global::System.Int32 val1 = obj.record_count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        // A null list writes nothing for field 2, and on the wire that cannot be told apart from
        // an empty list.
        if (obj.pagenum != null)
        {
            global::System.Collections.Generic.List<System.Int32> seq = obj.pagenum;
            // Each element gets its own header and there is no length prefix, so the number of
            // elements is implied only by how many field-2 tags appear.
            for (int i1 = 0; i1 < seq.Count; i1++)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(seq[i1], writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BookmarkAllRecord and accepts field 2 in two forms: the unpacked form that Write
    /// produces, and the packed form in which all values share one length-delimited block.
    /// </summary>
    private static global::PBMessage.GM_BookmarkAllRecord Read(global::PBMessage.GM_BookmarkAllRecord obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkAllRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp21 = reader.ReadInt32();
                    obj.record_count = tmp21;
                    break;
                }
                case 2: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkAllRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // When obj already holds a list, values read below are appended after its
                    // existing elements rather than replacing them; otherwise a new list is
                    // created here.
                    global::System.Collections.Generic.List<System.Int32> tmp32 = obj.pagenum;
                    if (tmp32 == null)
                    {
                        tmp32 = new global::System.Collections.Generic.List<System.Int32>();
                    }
                    // The wire type on the reader tells the two encodings apart. Variant means one
                    // unpacked value per header, and String (wire type 2) means a packed block.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // The do/while reads at least one value, since a header is already
                        // pending. fieldNumber2 holds 2 so that TryReadFieldHeader keeps consuming
                        // consecutive field-2 headers in one pass; it stops at the first header
                        // with another number without consuming it, and the outer loop then reads
                        // that header.
                        int fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            tmp32.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and bounds the reader to the packed
                        // block. The returned token must be passed to EndSubItem to restore the
                        // outer limit.
                        global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the block, so Variant
                        // values are read back to back until the length is used up. For example,
                        // the bytes 0x12 0x02 0x04 0x07 yield 4 and then 7.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            tmp32.Add(reader.ReadInt32());
                        }
                        // Without EndSubItem the reader would stay limited to the finished block,
                        // and the outer loop could not read the fields that follow it.
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkAllRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BookmarkAllRecord();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Like GM_BookmarkAdd, writes pagenum alone under field 2, always, even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_BookmarkRemove obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BookmarkRemove))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BookmarkRemove), type);
        }
        {
            global::System.Int32 val1 = obj.pagenum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Recognises only field 2, which goes into pagenum; field 1 or any other number is kept as
    /// extension data.
    /// </summary>
    private static global::PBMessage.GM_BookmarkRemove Read(global::PBMessage.GM_BookmarkRemove obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 2: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkRemove();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp21 = reader.ReadInt32();
                    obj.pagenum = tmp21;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkRemove();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BookmarkRemove();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes roleId as an always-present Int32 under field 1, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BookmarkRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BookmarkRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BookmarkRequest), type);
        }
        {
            global::System.Int32 val = obj.roleId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BookmarkRequest, mapping field 1 to roleId and preserving all other fields as
    /// extension data.
    /// </summary>
    private static global::PBMessage.GM_BookmarkRequest Read(global::PBMessage.GM_BookmarkRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.roleId = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BookmarkRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BookmarkRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the boss-fight info reply in ascending field order 1 to 8. Fields 1 and 3 to 7 are
    /// omitted when they equal 0, so a reader sees no tag for them. Field 2 is a repeated nested
    /// message written unpacked. Field 8, result, is always written.
    /// </summary>
    private static void Write(PBMessage.GM_BossFightInfoReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BossFightInfoReturn))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BossFightInfoReturn), type);
        }
        {
            // With ranklevel = 0 nothing is emitted for field 1; with ranklevel = 2 the bytes are
            // 0x08 0x02.
            global::System.Int32 tmp1 = obj.ranklevel;
            if (tmp1 != default(global::System.Int32))
            {
                global::System.Int32 val = tmp1;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
        }
        // A null rankinfo list and an empty one both produce no field-2 entries.
        if (obj.rankinfo != null)
        {
            global::System.Collections.Generic.List<PBMessage.GM_RankInfoSingle> seq = obj.rankinfo;
            for (int i2 = 0; i2 < seq.Count; i2++)
            {
                // Each element gets its own field-2 header with wire type String (tag byte 0x12),
                // because nested messages are length-delimited.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The length of the element is not known until its fields are written, so
                // StartSubItem and EndSubItem with the same token must bracket exactly one nested
                // write to frame it with its length.
                global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(seq[i2], writer);
                // Overload resolution picks the GM_RankInfoSingle overload of Write in this class
                // for each element.
                Write(seq[i2], writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
            }
        }
        {
            // The same zero-skip pattern repeats for myselfrank, myselfscore, count, rankcount and
            // lasttime under fields 3 to 7. When one of them is 0 it is absent, and reading the
            // message leaves the target's prior value for that field rather than assigning 0.
            global::System.Int32 tmp3 = obj.myselfrank;
            if (tmp3 != default(global::System.Int32))
            {
                global::System.Int32 val3 = tmp3;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        {
            global::System.Int32 tmp4 = obj.myselfscore;
            if (tmp4 != default(global::System.Int32))
            {
                global::System.Int32 val4 = tmp4;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
            }
        }
        {
            global::System.Int32 tmp5 = obj.count;
            if (tmp5 != default(global::System.Int32))
            {
                global::System.Int32 val5 = tmp5;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            }
        }
        {
            global::System.Int32 tmp6 = obj.rankcount;
            if (tmp6 != default(global::System.Int32))
            {
                global::System.Int32 val6 = tmp6;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            }
        }
        {
            global::System.Int32 tmp7 = obj.lasttime;
            if (tmp7 != default(global::System.Int32))
            {
                global::System.Int32 val7 = tmp7;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val7, writer);
            }
        }
        {
            // result has no zero check, unlike fields 1 and 3 to 7, so field 8 is present on every
            // message this method writes; a result of 0 is encoded as 0x40 0x00.
            global::System.Int32 val8 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BossFightInfoReturn by field number, so fields that the writer omitted because they
    /// were 0 are not assigned here.
    /// </summary>
    private static global::PBMessage.GM_BossFightInfoReturn Read(global::PBMessage.GM_BossFightInfoReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.ranklevel = tmp11;
                    break;
                }
                // Field 2 holds GM_RankInfoSingle elements, each a length-delimited nested message
                // under its own header. Consecutive field-2 entries are consumed in one pass.
                case 2: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // When obj already holds a rankinfo list, new elements are appended after the
                    // existing ones; otherwise a new list is created here.
                    global::System.Collections.Generic.List<PBMessage.GM_RankInfoSingle> tmp22 = obj.rankinfo;
                    if (tmp22 == null)
                    {
                        tmp22 = new global::System.Collections.Generic.List<PBMessage.GM_RankInfoSingle>();
                    }
                    {
                        // As in the packed-integer reader, fieldNumber2 lets TryReadFieldHeader
                        // consume each immediately following field-2 header, stopping at the first
                        // different number, which the outer loop then reads.
                        int fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<PBMessage.GM_RankInfoSingle> list1 = tmp22;
                            // StartSubItem reads the element's length prefix and limits the
                            // reader, so the nested Read stops at the element's end instead of
                            // running into the parent's later fields.
                            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The cast on null selects the GM_RankInfoSingle overload of Read, and
                            // no existing element is passed in to merge into.
                            PBMessage.GM_RankInfoSingle item1 = Read((global::PBMessage.GM_RankInfoSingle)null, reader);
                            // EndSubItem restores the parent's read limit before the element is
                            // added and the next header is tried.
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                            list1.Add(item1);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));
                    }
                    break;
                }
                case 3: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp31 = reader.ReadInt32();
                    obj.myselfrank = tmp31;
                    break;
                }
                case 4: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp4 = reader.ReadInt32();
                    obj.myselfscore = tmp4;
                    break;
                }
                case 5: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp5 = reader.ReadInt32();
                    obj.count = tmp5;
                    break;
                }
                case 6: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp6 = reader.ReadInt32();
                    obj.rankcount = tmp6;
                    break;
                }
                case 7: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp7 = reader.ReadInt32();
                    obj.lasttime = tmp7;
                    break;
                }
                case 8: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp8 = reader.ReadInt32();
                    obj.result = tmp8;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightInfoReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Covers a message with no fields at all, giving a fresh, registered instance.
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BossFightInfoReturn();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes result as an always-present Int32 under field 1, followed by extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BossFightRelive obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BossFightRelive))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BossFightRelive), type);
        }
        {
            global::System.Int32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BossFightRelive: field 1 goes to result, other fields go to extension data, and
    /// empty input gives a new instance.
    /// </summary>
    private static global::PBMessage.GM_BossFightRelive Read(global::PBMessage.GM_BossFightRelive obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightRelive();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.result = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightRelive();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BossFightRelive();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes level as an always-present Int32 under field 1; level = 3 gives 0x08 0x03.
    /// </summary>
    private static void Write(PBMessage.GM_BossFightRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BossFightRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BossFightRequest), type);
        }
        {
            global::System.Int32 val = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads GM_BossFightRequest, mapping field 1 to level and keeping every other field as
    /// extension data.
    /// </summary>
    private static global::PBMessage.GM_BossFightRequest Read(global::PBMessage.GM_BossFightRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    global::System.Int32 tmp11 = reader.ReadInt32();
                    obj.level = tmp11;
                    break;
                }
                default: {
                    if (obj == null)
                    {
                        obj = new global::PBMessage.GM_BossFightRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::PBMessage.GM_BossFightRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes result as field 1 with the same unconditional Int32 layout as the other single-result
    /// replies, then any preserved extension data.
    /// </summary>
    private static void Write(PBMessage.GM_BossFightReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type = obj.GetType();
        if (type != typeof(global::PBMessage.GM_BossFightReturn))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BossFightReturn), type);
        }
        {
            global::System.Int32 val = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
        // Extension data is appended after the known fields, so unknown fields read earlier are
        // re-emitted at the end of the message wherever they appeared in the input.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }

}
