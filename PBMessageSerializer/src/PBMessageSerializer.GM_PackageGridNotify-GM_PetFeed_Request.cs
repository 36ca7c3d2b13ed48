/*
 * Converts a group of PBMessage types to and from the protobuf wire format, with one static Write
 * and one Read overload per type, all inside the PBMessageSerializer type model. Each Write first
 * rejects subclasses. It then emits every known field as a field header followed by its value,
 * nests list elements as length-prefixed sub-messages through the element type's Write overload,
 * and ends by writing back any extension data the instance holds. Each Read loops over field
 * headers until the reader reports the end, creates the instance on first need, and assigns fields
 * by number. It stores unknown fields as extension data so they survive a later Write. Nested
 * lists are read by calling the element type's Read between StartSubItem and EndSubItem, so
 * element overloads and their parents must agree on field numbers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using PBMessage;

    public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Fills a GM_PackageGridNotify from the reader: when an instance is passed in, fields
        /// present in the stream overwrite it, otherwise a new object is made. Fields 1 and 2 are
        /// read as varint Int32s, and absent fields keep whatever value the object already had.
        /// </summary>
        private static global::PBMessage.GM_PackageGridNotify Read(global::PBMessage.GM_PackageGridNotify instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop. Fields may arrive in any order, and a repeated scalar field
            // simply overwrites the earlier value, so the last one wins.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // PackID
                        // The object is created lazily inside each case so that an instance passed
                        // in by the caller is reused; NoteObject registers the newly made object
                        // with the reader before any field is set on it.
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PackageGridNotify(), source);
                        }
                        // ReadInt32 reads a varint, so a value the sender wrote with WriteInt32
                        // comes back unchanged, negatives included.
                        instance.PackID = source.ReadInt32();
                        continue;
                    case 2: // ValidCount
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PackageGridNotify(), source);
                        }
                        // If the stream lacks field 2, an existing instance keeps its old
                        // ValidCount and a new one keeps the constructor default.
                        instance.ValidCount = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PackageGridNotify(), source);
                        }
                        // A field number this code does not know is handed to the instance's
                        // extension storage instead of being dropped, so a later Write of the same
                        // instance emits it again.
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            // Reached when the stream held no fields at all, for example an empty payload with a
            // null instance; creating the object here means Read never returns null.
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PackageGridNotify(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes GM_PauseGameRequest as a single varint field 1 followed by any stored extension
        /// data.
        /// </summary>
        private static void Write(global::PBMessage.GM_PauseGameRequest instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; for a subclass, ThrowUnexpectedSubtype is called
            // instead of writing the message.
            if (instance.GetType() != typeof(global::PBMessage.GM_PauseGameRequest)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PauseGameRequest), instance.GetType());
            {
                // m_FBid is written even when it is zero, so the field is always present on the
                // wire. Example: m_FBid = 300 gives key byte 0x08 (field 1 shifted left by 3, wire
                // type 0) and then the varint bytes 0xAC 0x02.
                int field2value = instance.m_FBid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            // Extension data collected by Read is appended after the known fields, so unknown
            // fields read earlier are written back out.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads m_FBid from field 1; any other field goes to extension data, and an empty stream
        /// yields a fresh object with default values.
        /// </summary>
        private static global::PBMessage.GM_PauseGameRequest Read(global::PBMessage.GM_PauseGameRequest instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // m_FBid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameRequest(), source);
                        }
                        instance.m_FBid = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameRequest(), source);
                        }
                        // Unknown fields stored here are what Write later emits through
                        // ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameRequest(), source);
            }
            return instance;
        }

        /// <summary>
        /// Same layout as the GM_PauseGameRequest writer: m_Result goes out as field 1 on every
        /// call, including the value 0.
        /// </summary>
        private static void Write(global::PBMessage.GM_PauseGameResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PauseGameResult)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PauseGameResult), instance.GetType());
            {
                // WriteInt32 sign-extends negative values, so a result of -1 takes ten varint
                // bytes while a small positive code takes one.
                int field2value = instance.m_Result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Because the matching Write always emits field 1, a message from that writer always sets
        /// m_Result; a stream without field 1 leaves the current value.
        /// </summary>
        private static global::PBMessage.GM_PauseGameResult Read(global::PBMessage.GM_PauseGameResult instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // m_Result
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameResult(), source);
                        }
                        instance.m_Result = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameResult(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PauseGameResult(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes GM_PetChange fields 1 to 3 unconditionally, then field 4 and field 5 only when
        /// they hold a non-default value, then extension data.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetChange instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetChange)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetChange), instance.GetType());
            {
                // id, type and petType are each written as a varint Int32 with no default check,
                // so zero values still cost a header and a byte each; for example, id = 0 gives
                // 0x08 0x00.
                int field2value = instance.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            {
                int field2value = instance.type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            {
                int field2value = instance.petType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }

            // petName is skipped when null or empty, so on the wire both cases look the same:
            // field 4 is absent and the reader keeps the object's own value.
            string field4value = instance.petName;
            if (field4value != null && field4value != "")
            {
                // Strings use wire type String (length-delimited); for field 4 the key byte is
                // 0x22, followed by the UTF-8 byte length and then the bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(field4value, dest);
            }

            {
                // petadvance is the only int in this message with a default check: 0 is not
                // written, so a reader sees no field 5 and keeps its existing value.
                int field2value = instance.petadvance;
                // check for important value or default value
                if (field2value != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads GM_PetChange by field number; fields 4 and 5 may be missing because the writer
        /// leaves out an empty petName and a zero petadvance.
        /// </summary>
        private static global::PBMessage.GM_PetChange Read(global::PBMessage.GM_PetChange instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // id
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        instance.id = source.ReadInt32();
                        continue;
                    case 2: // type
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        // Fields 2 and 3 are always present when the message comes from this
                        // class's Write, since that writer emits them unconditionally.
                        instance.type = source.ReadInt32();
                        continue;
                    case 3: // petType
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        instance.petType = source.ReadInt32();
                        continue;
                    case 4: // petName
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        {
                            // Because of the null check, petName is only ever assigned a non-null
                            // string; a null from the reader leaves the current value in place.
                            string s = source.ReadString();
                            if (s != null) instance.petName = s;
                        }
                        continue;
                    case 5: // petadvance
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        // When merging into an existing instance whose petadvance is nonzero, a
                        // sender value of 0 does not reset it, because 0 is never sent.
                        instance.petadvance = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetChange(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes GM_PetComFeed_Request with obj as field 1, always present, zero included.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetComFeed_Request instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetComFeed_Request)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetComFeed_Request), instance.GetType());
            {
                int field2value = instance.obj;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads obj from field 1; unknown fields go to extension data, and an empty stream still
        /// returns a new object.
        /// </summary>
        private static global::PBMessage.GM_PetComFeed_Request Read(global::PBMessage.GM_PetComFeed_Request instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // obj
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Request(), source);
                        }
                        instance.obj = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Request(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Request(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes result as field 1 of GM_PetComFeed_Return on every call, zero included.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetComFeed_Return instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetComFeed_Return)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetComFeed_Return), instance.GetType());
            {
                int field2value = instance.result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads result from field 1; a missing field leaves the value from the constructor or from
        /// the passed-in instance.
        /// </summary>
        private static global::PBMessage.GM_PetComFeed_Return Read(global::PBMessage.GM_PetComFeed_Return instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // result
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Return(), source);
                        }
                        instance.result = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Return(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComFeed_Return(), source);
            }
            return instance;
        }

        /// <summary>
        /// Same shape as the GM_PetComFeed_Request writer: obj as field 1, always written.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetComNeedFeed_Request instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetComNeedFeed_Request)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetComNeedFeed_Request), instance.GetType());
            {
                int field2value = instance.obj;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Has the same structure as the GM_PetComFeed_Request reader, but the two types are
        /// distinct, and overload resolution picks this one by the declared type of the argument.
        /// </summary>
        private static global::PBMessage.GM_PetComNeedFeed_Request Read(global::PBMessage.GM_PetComNeedFeed_Request instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // obj
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Request(), source);
                        }
                        instance.obj = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Request(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Request(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes the info list as repeated field 1, with each element a length-prefixed
        /// GM_PetComNeedFeedInfo sub-message.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetComNeedFeed_Return instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetComNeedFeed_Return)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetComNeedFeed_Return), instance.GetType());
            {
                // A null list and an empty list both produce no field 1 on the wire, so a reader
                // cannot tell them apart.
                System.Collections.Generic.List<global::PBMessage.GM_PetComNeedFeedInfo> list = instance.info;
                if (list != null)
                {
                    var tmp = list;
                    // The count is read once before the loop, and elements are written in list
                    // order.
                    int field2count = tmp.Count;
                    for (int field2index = 0; field2index < field2count; ++field2index)
                    {
                        var field2value = tmp[field2index];

                        // Each element gets its own header, so the list is sent unpacked: n
                        // elements produce n separate field-1 entries.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        // StartSubItem and EndSubItem wrap the nested write so the element's byte
                        // length is placed in front of it; the token from StartSubItem goes to the
                        // matching EndSubItem. Example: an element with objid 7 and objnum 2 is
                        // written as 0x0A 0x04 0x08 0x07 0x10 0x02.
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(field2value, dest);
                        // Overload resolution picks Write(GM_PetComNeedFeedInfo, ...) from the
                        // element type, which writes the element's own fields and its extension
                        // data.
                        Write(field2value, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads GM_PetComNeedFeed_Return, collecting repeated field 1 entries through the
        /// GM_PetComNeedFeedInfo reader.
        /// </summary>
        private static global::PBMessage.GM_PetComNeedFeed_Return Read(global::PBMessage.GM_PetComNeedFeed_Return instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // info
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Return(), source);
                        }
                        {
                            var list = instance.info;
                            if (list == null) list = new System.Collections.Generic.List<global::PBMessage.GM_PetComNeedFeedInfo>();
                            // The current field number is saved so the loop below can keep reading
                            // while the next headers carry the same number, without going back
                            // through the switch.
                            int fieldNum = source.FieldNumber;
                            do
                            {
                                // Each element is a length-delimited sub-message: StartSubItem
                                // limits the reader to that element's bytes so the nested Read's
                                // header loop stops at its end, and EndSubItem returns to the
                                // outer message.
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // A null instance is passed so the nested Read always creates a
                                // fresh element object.
                                var newItem = Read((global::PBMessage.GM_PetComNeedFeedInfo)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                                // Elements are appended in stream order, after any already present
                                // in the list.
                                list.Add(newItem);
                            } while (source.TryReadFieldHeader(fieldNum));
                        }
                        // TryReadFieldHeader consumes the next header only when it matches
                        // fieldNum; otherwise it leaves it for the outer ReadFieldHeader, so
                        // field-1 entries that arrive later, after other fields, enter this case
                        // again.
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Return(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeed_Return(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes one GM_PetComNeedFeedInfo element, with objid as field 1 and objnum as field 2,
        /// both always present; the parent writer calls it inside a sub-item.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetComNeedFeedInfo instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The check also applies to each list element, so a list holding a subclass instance
            // fails at that element.
            if (instance.GetType() != typeof(global::PBMessage.GM_PetComNeedFeedInfo)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetComNeedFeedInfo), instance.GetType());
            {
                int field2value = instance.objid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            {
                int field2value = instance.objnum;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            // Element extension data is written inside the element's own sub-item, so it stays
            // attached to the element it was read with.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads one element; when called from the parent, the reader is bounded to the element's
        /// bytes, so the header loop ends at the element boundary.
        /// </summary>
        private static global::PBMessage.GM_PetComNeedFeedInfo Read(global::PBMessage.GM_PetComNeedFeedInfo instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // objid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeedInfo(), source);
                        }
                        instance.objid = source.ReadInt32();
                        continue;
                    case 2: // objnum
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeedInfo(), source);
                        }
                        instance.objnum = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeedInfo(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetComNeedFeedInfo(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes GM_PetDebris with objid in field 1 and objnum in field 2, both always present; it
        /// is also the element writer for GM_PetEatDebris_Request.debris.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetDebris instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetDebris)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetDebris), instance.GetType());
            {
                int field2value = instance.objid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            {
                int field2value = instance.objnum;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads one GM_PetDebris; it serves both on its own and as the nested reader for field 3
        /// of GM_PetEatDebris_Request.
        /// </summary>
        private static global::PBMessage.GM_PetDebris Read(global::PBMessage.GM_PetDebris instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // objid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetDebris(), source);
                        }
                        instance.objid = source.ReadInt32();
                        continue;
                    case 2: // objnum
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetDebris(), source);
                        }
                        instance.objnum = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetDebris(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetDebris(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes gmid as a 64-bit varint in field 1, debrisnum in field 2 and each debris entry as
        /// a sub-message in field 3, in that order.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetEatDebris_Request instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetEatDebris_Request)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetEatDebris_Request), instance.GetType());
            {
                // gmid is a long written with WriteInt64; for example, gmid 1 becomes 0x08 0x01,
                // and the varint grows with the value up to ten bytes.
                long field2value = instance.gmid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(field2value, dest);
            }
            {
                // debrisnum is written on its own; the code does not compare it with the number of
                // debris entries, so the two can differ on the wire.
                int field2value = instance.debrisnum;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            {
                // Uses the same unpacked repeated encoding as the info list: each GM_PetDebris
                // goes out with its own field-3 header and length prefix.
                System.Collections.Generic.List<global::PBMessage.GM_PetDebris> list = instance.debris;
                if (list != null)
                {
                    var tmp = list;
                    int field2count = tmp.Count;
                    for (int field2index = 0; field2index < field2count; ++field2index)
                    {
                        var field2value = tmp[field2index];

                        // Field 3 with wire type String gives key byte 0x1A before each element's
                        // length prefix.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(field2value, dest);
                        Write(field2value, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads GM_PetEatDebris_Request: fields 1 and 2 are scalars, and field 3 gathers
        /// GM_PetDebris elements.
        /// </summary>
        private static global::PBMessage.GM_PetEatDebris_Request Read(global::PBMessage.GM_PetEatDebris_Request instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // gmid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Request(), source);
                        }
                        // gmid is read with ReadInt64, matching the WriteInt64 in the writer.
                        instance.gmid = source.ReadInt64();
                        continue;
                    case 2: // debrisnum
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Request(), source);
                        }
                        instance.debrisnum = source.ReadInt32();
                        continue;
                    case 3: // debris
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Request(), source);
                        }
                        {
                            var list = instance.debris;
                            if (list == null) list = new System.Collections.Generic.List<global::PBMessage.GM_PetDebris>();
                            // Saved so that consecutive field-3 entries are read in the inner loop
                            // one after another.
                            int fieldNum = source.FieldNumber;
                            do
                            {
                                // Bounds the reader to one GM_PetDebris element so the nested
                                // header loop stops at that element's end.
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // The GM_PetDebris reader builds a new element from the bytes
                                // inside the sub-item.
                                var newItem = Read((global::PBMessage.GM_PetDebris)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                                list.Add(newItem);
                            } while (source.TryReadFieldHeader(fieldNum));
                        }
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Request(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Request(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes result in field 1 every time, but pettypeid in field 2 and debrisnum in field 3
        /// only when they are nonzero.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetEatDebris_Return instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetEatDebris_Return)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetEatDebris_Return), instance.GetType());
            {
                int field2value = instance.result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }

            {
                // A pettypeid of 0 is not sent, so a reader keeps its own current value for that
                // field.
                int field2value = instance.pettypeid;
                // check for important value or default value
                if (field2value != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
                }
            }

            {
                // debrisnum follows the same rule: debrisnum 0 writes nothing, while debrisnum 3
                // writes 0x18 0x03.
                int field2value = instance.debrisnum;
                // check for important value or default value
                if (field2value != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads GM_PetEatDebris_Return; fields 2 and 3 may be absent because the writer skips zero
        /// values.
        /// </summary>
        private static global::PBMessage.GM_PetEatDebris_Return Read(global::PBMessage.GM_PetEatDebris_Return instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // result
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Return(), source);
                        }
                        instance.result = source.ReadInt32();
                        continue;
                    case 2: // pettypeid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Return(), source);
                        }
                        instance.pettypeid = source.ReadInt32();
                        continue;
                    case 3: // debrisnum
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Return(), source);
                        }
                        instance.debrisnum = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Return(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetEatDebris_Return(), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes GM_PetFeed_Request, with gmid as a 64-bit varint in field 1 and pos as a 32-bit
        /// varint in field 2, both always present.
        /// </summary>
        private static void Write(global::PBMessage.GM_PetFeed_Request instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::PBMessage.GM_PetFeed_Request)) // exact match only
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetFeed_Request), instance.GetType());
            {
                long field2value = instance.gmid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(field2value, dest);
            }
            {
                // pos goes in field 2 with key byte 0x10; for example, pos 5 writes 0x10 0x05.
                int field2value = instance.pos;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(field2value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads gmid (Int64) and pos (Int32) from fields 1 and 2 and stores any other field as
        /// extension data.
        /// </summary>
        private static global::PBMessage.GM_PetFeed_Request Read(global::PBMessage.GM_PetFeed_Request instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: // gmid
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetFeed_Request(), source);
                        }
                        instance.gmid = source.ReadInt64();
                        continue;
                    case 2: // pos
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetFeed_Request(), source);
                        }
                        instance.pos = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetFeed_Request(), source);
                        }
                        source.AppendExtensionData(instance); // can't avoid this
                        continue;
                }
            if (instance == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_PetFeed_Request(), source);
            }
            return instance;
        }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
