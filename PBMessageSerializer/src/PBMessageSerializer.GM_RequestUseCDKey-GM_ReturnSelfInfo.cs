/*
 * Serializes and deserializes a set of protobuf messages by hand with protobuf-net's ProtoWriter
 * and ProtoReader, as one part of a partial TypeModel. Each Write first refuses any runtime type
 * other than the exact message type. It then emits the known fields in ascending field-number
 * order, skipping some when null or zero and always emitting others, and ends by re-emitting
 * unknown fields kept on the object. Each Read loops over field headers until the reader returns 0
 * and creates the target lazily on the first field it meets. It keeps unrecognised fields as
 * extension data so a later Write can send them on again. Nested messages and repeated message
 * lists are framed with StartSubItem and EndSubItem around the Write or Read overload for the
 * element type, so these overloads call one another.
 */
using System;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes each field only when it carries a value: cdkey when not null (an empty string
        /// still goes out as a zero-length field), areaid and roleid only when non-zero. Example:
        /// cdkey null, areaid 5, roleid 0 emits just tag byte 16 (field 2 shifted left by 3, wire
        /// type 0) followed by 5, then any extension data.
        /// </summary>
        private static void Write(PBMessage.GM_RequestUseCDKey obj, global::ProtoBuf.ProtoWriter writer) {
            // obj must not be null, because GetType on null throws NullReferenceException; a
            // derived instance makes ThrowUnexpectedSubtype throw before any byte is written.
            if (((object) obj).GetType() != typeof(PBMessage.GM_RequestUseCDKey)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestUseCDKey), ((object) obj).GetType());
            string tmp0_c = obj.cdkey;
            if (tmp0_c != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0_c, writer);
            }
            int tmp1_c = obj.areaid;
            if (tmp1_c != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp1_c, writer);
            }
            int tmp2_c = obj.roleid;
            if (tmp2_c != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp2_c, writer);
            }
                // Extension data goes out after the known fields, so fields that Read kept but
                // this model does not define pass through a read-then-write unchanged.
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges into obj when the caller passes one, otherwise builds a new instance on the first
        /// field. A field absent from the stream keeps its current value, and a field number seen
        /// twice ends with the last value read.
        /// </summary>
        private static PBMessage.GM_RequestUseCDKey Read(PBMessage.GM_RequestUseCDKey obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
            // which is the only way out of this loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        // The null check sits inside every case rather than before the loop, so a
                        // caller-supplied instance is reused. NoteObject registers a newly built
                        // instance with the reader.
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RequestUseCDKey(), reader);
                        {
                            string tmp0_i = reader.ReadString();
                            // A null string from the reader leaves the existing cdkey in place
                            // instead of clearing it.
                            if (tmp0_i != null) obj.cdkey = tmp0_i;
                        }
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RequestUseCDKey(), reader);
                        obj.areaid = reader.ReadInt32();
                        break;
                    case 3:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RequestUseCDKey(), reader);
                        obj.roleid = reader.ReadInt32();
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RequestUseCDKey(), reader);
                        // An unknown field number is stored on the object rather than skipped,
                        // which is what lets Write's AppendExtensionData emit it again.
                        reader.AppendExtensionData(obj);
                        break;
                }
            // Covers a payload with no fields: ReadFieldHeader returns 0 at once and the method
            // still returns a fresh instance, never null.
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RequestUseCDKey(), reader);
            return obj;
        }
        /// <summary>
        /// result is written on every call, 0 included, while data is written only when not null,
        /// as a length-delimited nested message with tag byte 18 (field 2, wire type 2).
        /// </summary>
        private static void Write(PBMessage.GM_ResetReturn obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_ResetReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ResetReturn), ((object) obj).GetType());
            int tmp0 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
            PBMessage.GM_RelicsReturn tmp1 = obj.data;
            if (tmp1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region and EndSubItem closes it; the nested
                // Write has to run between them, and the token from this call must be handed to
                // the matching EndSubItem.
                global::ProtoBuf.SubItemToken tmp2 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                PBMessageSerializer.Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp2, writer);
            }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Same header loop as the other readers; field 2 holds a nested GM_RelicsReturn rather
        /// than a scalar.
        /// </summary>
        private static PBMessage.GM_ResetReturn Read(PBMessage.GM_ResetReturn obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ResetReturn(), reader);
                        obj.result = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ResetReturn(), reader);
                        {
                            // The current data is handed to the nested Read, matching how these
                            // readers take an existing instance to fill instead of always building
                            // a new one.
                            PBMessage.GM_RelicsReturn tmp3 = obj.data;
                            // StartSubItem reads the length prefix and bounds the reader to it, so
                            // the nested Read's header loop reaches 0 at the end of the embedded
                            // message; EndSubItem then returns control to this message.
                            global::ProtoBuf.SubItemToken tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            PBMessage.GM_RelicsReturn tmp5 = PBMessageSerializer.Read(tmp3, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp4, reader);
                            PBMessage.GM_RelicsReturn tmp6 = tmp5;
                            // Only a non-null result replaces data, so a null coming back from the
                            // nested Read leaves the previous value.
                            if (tmp6 != null) obj.data = tmp6;
                        }
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ResetReturn(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ResetReturn(), reader);
            return obj;
        }
        /// <summary>
        /// Both fields are written every time, zero included. gmid goes out as a 64-bit varint.
        /// Example: gmid 300 emits tag 8 then the two bytes 0xAC 0x02, and count 1 emits tag 16
        /// then 1.
        /// </summary>
        private static void Write(PBMessage.GM_RestoreObject obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_RestoreObject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RestoreObject), ((object) obj).GetType());
            long tmp0 = obj.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp0, writer);
            int tmp1 = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 is read with ReadInt64 and field 2 with ReadInt32, mirroring the Write
        /// overload's types, so a gmid beyond the int range still round-trips.
        /// </summary>
        private static PBMessage.GM_RestoreObject Read(PBMessage.GM_RestoreObject obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObject(), reader);
                        obj.gmid = reader.ReadInt64();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObject(), reader);
                        obj.count = reader.ReadInt32();
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObject(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObject(), reader);
            return obj;
        }
        /// <summary>
        /// Writes result, gmid and count unconditionally as fields 1, 2 and 3. Here gmid and count
        /// sit one field number higher than in GM_RestoreObject, so bytes for one of these messages
        /// do not read correctly as the other.
        /// </summary>
        private static void Write(PBMessage.GM_RestoreObjectResult obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_RestoreObjectResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RestoreObjectResult), ((object) obj).GetType());
            int tmp0 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
            long tmp1 = obj.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp1, writer);
            int tmp2 = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Assigns each known field in whatever order the fields arrive, with the last value
        /// winning; a missing field keeps the value the instance already had.
        /// </summary>
        private static PBMessage.GM_RestoreObjectResult Read(PBMessage.GM_RestoreObjectResult obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObjectResult(), reader);
                        obj.result = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObjectResult(), reader);
                        obj.gmid = reader.ReadInt64();
                        break;
                    case 3:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObjectResult(), reader);
                        obj.count = reader.ReadInt32();
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObjectResult(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RestoreObjectResult(), reader);
            return obj;
        }
        /// <summary>
        /// m_Result is always written. userData is skipped when null or when it equals the empty
        /// string, so reading the output leaves userData untouched rather than setting it to "".
        /// </summary>
        private static void Write(PBMessage.GM_Result obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_Result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Result), ((object) obj).GetType());
            int tmp0 = obj.m_Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
            string tmp1 = obj.userData;
            // The != comparison on strings in C# compares contents, so any zero-length string is
            // skipped, not just one particular instance.
            if (tmp1 != null && tmp1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
            }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// An incoming empty userData reaches the field only when the sender wrote it; the Write
        /// overload here never emits one.
        /// </summary>
        private static PBMessage.GM_Result Read(PBMessage.GM_Result obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Result(), reader);
                        obj.m_Result = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Result(), reader);
                        {
                            string tmp0_i = reader.ReadString();
                            if (tmp0_i != null) obj.userData = tmp0_i;
                        }
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Result(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Result(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the single result field even when it is 0, so the output is never empty apart
        /// from extension data.
        /// </summary>
        private static void Write(PBMessage.GM_RetryReturn obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_RetryReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RetryReturn), ((object) obj).GetType());
            int tmp0 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Single known field; anything else is kept as extension data.
        /// </summary>
        private static PBMessage.GM_RetryReturn Read(PBMessage.GM_RetryReturn obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RetryReturn(), reader);
                        obj.result = reader.ReadInt32();
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RetryReturn(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_RetryReturn(), reader);
            return obj;
        }
        /// <summary>
        /// rankcount is always written from its own field and is not derived from rankinfo here.
        /// rankinfo, when not null, goes out as one length-prefixed field-2 entry per element
        /// rather than one packed block; an empty list writes nothing for field 2.
        /// </summary>
        private static void Write(PBMessage.GM_Return3V3Info obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_Return3V3Info)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Return3V3Info), ((object) obj).GetType());
            uint tmp0 = obj.rankcount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, writer);
            global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle> tmp1 = obj.rankinfo;
            if (tmp1 != null)
            {
                global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle> tmp2 = tmp1;
                {
                    // Every element gets its own header with tag byte 18 (field 2, wire type 2),
                    // followed by that element's length-prefixed body from the GM_3v3RankSingle
                    // Write overload.
                    foreach (PBMessage.GM_3v3RankSingle tmp3 in tmp2)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken tmp4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
                        PBMessageSerializer.Write(tmp3, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tmp4, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads rankcount as an unsigned varint, and runs of field-2 entries through the nested
        /// GM_3v3RankSingle reader.
        /// </summary>
        private static PBMessage.GM_Return3V3Info Read(PBMessage.GM_Return3V3Info obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Return3V3Info(), reader);
                        obj.rankcount = reader.ReadUInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Return3V3Info(), reader);
                        {
                            // Elements are appended to the list already on the object when there
                            // is one, so entries read here add to existing content rather than
                            // replacing it.
                            global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle> set = obj.rankinfo;
                            if (set == null) set = new global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle>();
                            // Remembers the field number so the do-while can take consecutive
                            // field-2 entries without returning to the outer switch.
                            int num = reader.FieldNumber;
                            // Each pass reads one element. TryReadFieldHeader consumes the next
                            // header only if it is the same field number again; otherwise it
                            // leaves that header for the outer ReadFieldHeader loop to dispatch.
                            do
                            {
                                global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle> tmp3 = set;
                                global::ProtoBuf.SubItemToken tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element read starts from null, so every entry on the wire
                                // yields its own GM_3v3RankSingle instead of merging into the
                                // previous one.
                                PBMessage.GM_3v3RankSingle tmp5 = PBMessageSerializer.Read((PBMessage.GM_3v3RankSingle) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp4, reader);
                                global::System.Collections.Generic.List<PBMessage.GM_3v3RankSingle> tmp6 = tmp3;
                                tmp6.Add(tmp5);
                            }
                            while (reader.TryReadFieldHeader(num));
                        }
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Return3V3Info(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_Return3V3Info(), reader);
            return obj;
        }
        /// <summary>
        /// Same shape as the GM_Return3V3Info writer: m_kindID as an unsigned varint on every call,
        /// then one length-prefixed field-2 entry per GM_Shop in m_shop when the list is not null.
        /// </summary>
        private static void Write(PBMessage.GM_ReturnList obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_ReturnList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnList), ((object) obj).GetType());
            uint tmp0 = obj.m_kindID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, writer);
            global::System.Collections.Generic.List<PBMessage.GM_Shop> tmp1 = obj.m_shop;
            if (tmp1 != null)
            {
                global::System.Collections.Generic.List<PBMessage.GM_Shop> tmp2 = tmp1;
                {
                    // Elements are written in list order, and the reader appends them in the order
                    // they arrive, so order survives a round trip.
                    foreach (PBMessage.GM_Shop tmp3 in tmp2)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken tmp4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
                        PBMessageSerializer.Write(tmp3, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tmp4, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads m_kindID and runs of field-2 GM_Shop entries, and keeps anything else as extension
        /// data.
        /// </summary>
        private static PBMessage.GM_ReturnList Read(PBMessage.GM_ReturnList obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnList(), reader);
                        obj.m_kindID = reader.ReadUInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnList(), reader);
                        {
                            // A list already on the object receives the new elements at its end.
                            global::System.Collections.Generic.List<PBMessage.GM_Shop> set = obj.m_shop;
                            if (set == null) set = new global::System.Collections.Generic.List<PBMessage.GM_Shop>();
                            // Consecutive field-2 headers are drained in the do-while below; a
                            // field-2 entry that arrives after some other field starts a new run
                            // through the switch.
                            int num = reader.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<PBMessage.GM_Shop> tmp3 = set;
                                global::ProtoBuf.SubItemToken tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the GM_Shop reader build a new element for
                                // every entry.
                                PBMessage.GM_Shop tmp5 = PBMessageSerializer.Read((PBMessage.GM_Shop) null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp4, reader);
                                global::System.Collections.Generic.List<PBMessage.GM_Shop> tmp6 = tmp3;
                                tmp6.Add(tmp5);
                            }
                            while (reader.TryReadFieldHeader(num));
                        }
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnList(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnList(), reader);
            return obj;
        }
        /// <summary>
        /// result is always written, type only when non-zero, and data as one unpacked varint per
        /// element under field 3. Example: data [4, 9] emits 24, 4, 24, 9, where 24 is field 3
        /// shifted left by 3 with wire type 0.
        /// </summary>
        private static void Write(PBMessage.GM_ReturnLover_Buy obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_ReturnLover_Buy)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnLover_Buy), ((object) obj).GetType());
            int tmp0 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
            int tmp1 = obj.type;
            if (tmp1 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
            }
            global::System.Collections.Generic.List<int> tmp2 = obj.data;
            // A null list writes nothing; a non-null empty list also writes nothing, so the two
            // cannot be told apart after a round trip.
            if (tmp2 != null)
            {
                global::System.Collections.Generic.List<int> tmp3 = tmp2;
                {
                    foreach (int tmp4 in tmp3)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
                    }
                }
            }
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads result and type as varints and collects field 3 in either repeated encoding.
        /// </summary>
        private static PBMessage.GM_ReturnLover_Buy Read(PBMessage.GM_ReturnLover_Buy obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnLover_Buy(), reader);
                        obj.result = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnLover_Buy(), reader);
                        obj.type = reader.ReadInt32();
                        break;
                    case 3:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnLover_Buy(), reader);
                        {
                            global::System.Collections.Generic.List<int> set = obj.data;
                            if (set == null) set = new global::System.Collections.Generic.List<int>();
                            // Accepts both encodings of a repeated int: a varint wire type means
                            // one value per header, which is what the Write overload produces, and
                            // a length-delimited wire type means a packed block of varints.
                            if (reader.WireType != global::ProtoBuf.WireType.String)
                            {
                                // Unpacked form: after the first value, TryReadFieldHeader pulls
                                // further field-3 headers that directly follow, so 24, 4, 24, 9
                                // adds 4 and then 9 in a single visit to this case.
                                int num = reader.FieldNumber;
                                do
                                {
                                    set.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(num));
                            }
                            else
                            {
                                // Packed form: HasSubValue stays true while bytes remain inside
                                // the length-prefixed block, so the block of bytes 4, 9 adds 4
                                // then 9, and EndSubItem closes the block.
                                global::ProtoBuf.SubItemToken tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                    set.Add(reader.ReadInt32());
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp3, reader);
                            }
                        }
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnLover_Buy(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnLover_Buy(), reader);
            return obj;
        }
        /// <summary>
        /// Both coordinates are written on every call. A negative int32 varint is sign-extended to
        /// ten bytes, so posx of -1 costs eleven bytes including its header, while 0 costs two.
        /// </summary>
        private static void Write(PBMessage.GM_ReturnResetPos obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_ReturnResetPos)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnResetPos), ((object) obj).GetType());
            int tmp0 = obj.posx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
            int tmp1 = obj.posy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// posx and posy are assigned from fields 1 and 2; a position message missing one
        /// coordinate leaves that coordinate at its current value.
        /// </summary>
        private static PBMessage.GM_ReturnResetPos Read(PBMessage.GM_ReturnResetPos obj, global::ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnResetPos(), reader);
                        obj.posx = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnResetPos(), reader);
                        obj.posy = reader.ReadInt32();
                        break;
                    default:
                        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnResetPos(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_ReturnResetPos(), reader);
            return obj;
        }
        /// <summary>
        /// Fields 1 to 6 are written only when non-zero, but onlinepeople is always written.
        /// Example: Score 7 with everything else 0 emits 16, 7 for Score and then 56, 0 for
        /// onlinepeople, where 56 is field 7 shifted left by 3.
        /// </summary>
        private static void Write(PBMessage.GM_ReturnSelfInfo obj, global::ProtoBuf.ProtoWriter writer) {
            if (((object) obj).GetType() != typeof(PBMessage.GM_ReturnSelfInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnSelfInfo), ((object) obj).GetType());
            uint tmp0 = obj.Place;
            if (tmp0 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, writer);
            }
            // Score is a signed int written as Int32, so a negative score takes the ten-byte
            // varint form, unlike the unsigned counters around it.
            int tmp1 = obj.Score;
            if (tmp1 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
            }
            // kill, die, totalkill and totaldie are unsigned and use WriteUInt32, so each value
            // costs one to five bytes after its header.
            uint tmp2 = obj.kill;
            if (tmp2 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, writer);
            }
            uint tmp3 = obj.die;
            if (tmp3 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp3, writer);
            }
            uint tmp4 = obj.totalkill;
            if (tmp4 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp4, writer);
            }
            uint tmp5 = obj.totaldie;
            if (tmp5 != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmp5, writer);
            }
            uint tmp6 = obj.onlinepeople;
            // This field has no zero check, so field 7 appears in every encoded message, even when
            // all other fields are skipped.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp6, writer);
                // Extension data is appended after field 7, keeping the known fields first and in
                // ascending field-number order.
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
}
