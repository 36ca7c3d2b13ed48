public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds a GM_EquipLvupMaterial from the reader's current message or sub-item. A non-null
    /// message argument has fields applied to it in place; a null one is replaced by a new instance
    /// on the first field read. Each field number has its own branch, and unknown numbers are kept
    /// as extension data. The loop runs until the enclosing item is exhausted, so a field that
    /// appears twice ends with the last value read.
    /// </summary>
    private static PBMessage.GM_EquipLvupMaterial Read(PBMessage.GM_EquipLvupMaterial message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the sub-item that StartSubItem
        // opened, which ends the loop. A positive value is the field number of the next field.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                // The instance is created only when a field actually arrives. NoteObject registers
                // it with the reader before any field is set on it, and every branch below repeats
                // this same guard.
                if (message == null) {
                    PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 1 is read as a varint int32. For example, the bytes 0x08 0x05 give roleId
                // 5.
                value = reader.ReadInt32();
                message.roleId = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.targetId = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Field 3 is the only 64-bit scalar in this message, so it uses ReadInt64 rather
                // than ReadInt32.
                long drawingGmid = reader.ReadInt64();
                message.drawingGmid = drawingGmid;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The branch starts from the message's current material list, or from a fresh list
                // when that list is null.
                System.Collections.Generic.List<PBMessage.GM_EquipMaterial> materials = message.material;
                if (materials == null) {
                    materials = new System.Collections.Generic.List<PBMessage.GM_EquipMaterial>();
                }
                // The int local is reused to hold the current field number (4). This lets
                // TryReadFieldHeader consume a following header only when it repeats this same
                // field.
                value = reader.FieldNumber;
                do {
                    // Each material is its own length-prefixed sub-item. StartSubItem limits the
                    // reader to that length, so the nested Read's loop stops at the end of this
                    // one element and not at the end of the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested Read create a separate GM_EquipMaterial for
                    // every element, rather than merging into an earlier one.
                    PBMessage.GM_EquipMaterial item = Read((PBMessage.GM_EquipMaterial)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    materials.Add(item);
                } while (reader.TryReadFieldHeader(value));
                continue;
            }
            // This is reached for any field number other than 1 to 4. An instance is created if
            // needed, because the unknown field must be stored on an object.
            if (message == null) {
                PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // The raw bytes of the unrecognised field are kept on the message, so the Write
            // overloads can re-emit them through ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData(message);
        }
        // A message with no fields at all, such as a zero-length sub-item, still yields a new
        // instance, so this method does not return null.
        if (message == null) {
            PBMessage.GM_EquipLvupMaterial created = new PBMessage.GM_EquipLvupMaterial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Serialises a GM_EquipMaterial as field 1 (typeId) then field 2 (num). The exact type check
    /// makes ThrowUnexpectedSubtype reject any subclass instance, because only the base layout is
    /// known here. Both fields are written even when they are zero.
    /// </summary>
    private static void Write(PBMessage.GM_EquipMaterial message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipMaterial)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipMaterial), message.GetType());
        }
        int typeId = message.typeId;
        // The header for field 1 with wire type Variant is the single byte (1 << 3) | 0 = 0x08.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Int32 values go out as varints. For example, typeId 300 becomes 0xAC 0x02, while a
        // negative value takes ten bytes because it is sign-extended to 64 bits.
        ProtoBuf.ProtoWriter.WriteInt32(typeId, writer);
        int num = message.num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // Any unknown fields captured by Read are appended after the known fields, so they survive
        // a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a GM_EquipMaterial with the same lazy-creation pattern as the other Read overloads.
    /// This is the overload GM_EquipLvupMaterial calls for each field-4 element, and when typeId or
    /// num repeats, the last occurrence wins.
    /// </summary>
    private static PBMessage.GM_EquipMaterial Read(PBMessage.GM_EquipMaterial message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipMaterial created = new PBMessage.GM_EquipMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.typeId = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipMaterial created = new PBMessage.GM_EquipMaterial();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.num = value;
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipMaterial created = new PBMessage.GM_EquipMaterial();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Unknown field numbers inside a material are preserved on the material itself, not on
            // the outer GM_EquipLvupMaterial.
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipMaterial created = new PBMessage.GM_EquipMaterial();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Serialises GM_EquipRefin fields 1 to 4 in ascending order. Field 1 is a 64-bit varint and
    /// fields 2 to 4 are int32 varints, and all four are emitted even when zero. This is the
    /// element writer used for each entry of GM_EquipRefinReturn.m_Data.
    /// </summary>
    private static void Write(PBMessage.GM_EquipRefin message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipRefin)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipRefin), message.GetType());
        }
        long gmid = message.m_Gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt64 keeps the full 64-bit range of m_Gmid, which can need up to ten varint bytes.
        ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
        int refinLevel = message.m_RefinLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(refinLevel, writer);
        int refinCount = message.m_RefinCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(refinCount, writer);
        int goldCount = message.m_GoldCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(goldCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipRefin field by field, creating the instance on the first field or at the end
    /// if there were none. It must mirror the Write overload: 1 is Int64, and 2, 3 and 4 are Int32.
    /// </summary>
    private static PBMessage.GM_EquipRefin Read(PBMessage.GM_EquipRefin message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            long gmid;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                gmid = reader.ReadInt64();
                message.m_Gmid = gmid;
                continue;
            }
            // The int local is shared by the three Int32 branches below. Each branch only stores
            // the value it has just read.
            int value;
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_RefinLevel = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_RefinCount = value;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_GoldCount = value;
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            // Unrecognised fields on a refine entry are stored on that entry, so they travel with
            // it when the entry is written again.
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipRefin created = new PBMessage.GM_EquipRefin();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes m_RoleId as field 1, then each m_Data element as its own field-2 sub-message. A null
    /// list and an empty list both produce no field-2 bytes, so the two cases look the same on the
    /// wire.
    /// </summary>
    private static void Write(PBMessage.GM_EquipRefinReturn message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipRefinReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipRefinReturn), message.GetType());
        }
        int roleId = message.m_RoleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
        System.Collections.Generic.List<PBMessage.GM_EquipRefin> data = message.m_Data;
        if (data != null) {
            foreach (PBMessage.GM_EquipRefin item in data) {
                // Field 2 with wire type String gives the header byte (2 << 3) | 2 = 0x12, and a
                // length prefix follows it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                // element is written. The two calls must stay paired around the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Overload resolution picks the GM_EquipRefin writer, which runs its own subtype
                // check on each element.
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipRefinReturn. Field 1 is the role id, and field 2 repeats once per refine
    /// entry, each entry being a length-prefixed GM_EquipRefin.
    /// </summary>
    private static PBMessage.GM_EquipRefinReturn Read(PBMessage.GM_EquipRefinReturn message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipRefinReturn created = new PBMessage.GM_EquipRefinReturn();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.m_RoleId = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipRefinReturn created = new PBMessage.GM_EquipRefinReturn();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The list branch follows the GM_EquipLvupMaterial pattern: it starts from m_Data,
                // or from a new list when m_Data is null.
                System.Collections.Generic.List<PBMessage.GM_EquipRefin> list = message.m_Data;
                if (list == null) {
                    list = new System.Collections.Generic.List<PBMessage.GM_EquipRefin>();
                }
                // The int local now holds the field number 2, which limits TryReadFieldHeader to
                // further m_Data entries.
                value = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null argument gives every entry its own new GM_EquipRefin.
                    PBMessage.GM_EquipRefin item = Read((PBMessage.GM_EquipRefin)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(value));
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipRefinReturn created = new PBMessage.GM_EquipRefinReturn();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipRefinReturn created = new PBMessage.GM_EquipRefinReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Emits only equipgmid as a 64-bit varint in field 1, followed by any stored unknown fields. A
    /// value of 0 is still written.
    /// </summary>
    private static void Write(PBMessage.GM_EquipSlotting_Request message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipSlotting_Request)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipSlotting_Request), message.GetType());
        }
        long equipgmid = message.equipgmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(equipgmid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipSlotting_Request. Field 1 fills equipgmid and every other field number is kept
    /// as extension data.
    /// </summary>
    private static PBMessage.GM_EquipSlotting_Request Read(PBMessage.GM_EquipSlotting_Request message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipSlotting_Request created = new PBMessage.GM_EquipSlotting_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                long equipgmid = reader.ReadInt64();
                message.equipgmid = equipgmid;
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipSlotting_Request created = new PBMessage.GM_EquipSlotting_Request();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipSlotting_Request created = new PBMessage.GM_EquipSlotting_Request();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes result as field 1 and, when equipinfo is set, writes it as a length-prefixed field-2
    /// sub-message. A null equipinfo omits field 2 entirely, while result is written even when it
    /// is 0.
    /// </summary>
    private static void Write(PBMessage.GM_EquipSlotting_Return message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipSlotting_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipSlotting_Return), message.GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        PBMessage.GM_GemmeEquipItem equipinfo = message.equipinfo;
        if (equipinfo != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equipinfo, writer);
            // This calls the GM_GemmeEquipItem overload of Write for the nested payload, inside
            // the length prefix opened just above.
            Write(equipinfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipSlotting_Return. Field 1 is an int32 result and field 2 is a nested
    /// GM_GemmeEquipItem, which is handled differently from the list fields elsewhere.
    /// </summary>
    private static PBMessage.GM_EquipSlotting_Return Read(PBMessage.GM_EquipSlotting_Return message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipSlotting_Return created = new PBMessage.GM_EquipSlotting_Return();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                int result = reader.ReadInt32();
                message.result = result;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipSlotting_Return created = new PBMessage.GM_EquipSlotting_Return();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // The current equipinfo is handed to the nested Read, so a second field-2
                // occurrence is read with the first one's object as its starting point instead of
                // always starting from null.
                PBMessage.GM_GemmeEquipItem existing = message.equipinfo;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                PBMessage.GM_GemmeEquipItem equipinfo = Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The property is assigned only when the nested Read returns an object. Otherwise
                // the earlier equipinfo value is left in place.
                if (equipinfo != null) {
                    message.equipinfo = equipinfo;
                }
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipSlotting_Return created = new PBMessage.GM_EquipSlotting_Return();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipSlotting_Return created = new PBMessage.GM_EquipSlotting_Return();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes ticket and count as two int32 varints in fields 1 and 2, always emitting both. This
    /// is the element writer for GM_EquipUpgradeReturn.tickets.
    /// </summary>
    private static void Write(PBMessage.GM_EquipTicketConsume message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipTicketConsume)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipTicketConsume), message.GetType());
        }
        int ticket = message.ticket;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ticket, writer);
        int count = message.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipTicketConsume. Fields 1 and 2 fill ticket and count, other numbers go to
    /// extension data, and an empty sub-item still returns a new instance.
    /// </summary>
    private static PBMessage.GM_EquipTicketConsume Read(PBMessage.GM_EquipTicketConsume message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipTicketConsume created = new PBMessage.GM_EquipTicketConsume();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.ticket = value;
                continue;
            }
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipTicketConsume created = new PBMessage.GM_EquipTicketConsume();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.count = value;
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipTicketConsume created = new PBMessage.GM_EquipTicketConsume();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipTicketConsume created = new PBMessage.GM_EquipTicketConsume();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes gmid as field 1, then the equip and ticket lists as repeated fields 2 and 3. Both
    /// lists are written unpacked, with a header before every element, and a null list writes
    /// nothing for its field.
    /// </summary>
    private static void Write(PBMessage.GM_EquipUpgrade message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipUpgrade)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipUpgrade), message.GetType());
        }
        long gmid = message.gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
        System.Collections.Generic.List<long> equipList = message.equip;
        if (equipList != null) {
            // For example, equip [5, 7] is written as 0x10 0x05 0x10 0x07: the header (2 << 3) | 0
            // = 0x10 is repeated for each value.
            foreach (long equip in equipList) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(equip, writer);
            }
        }
        System.Collections.Generic.List<int> ticketList = message.ticket;
        if (ticketList != null) {
            // Ticket elements use header 0x18 ((3 << 3) | 0) and are written as int32 varints.
            foreach (int ticket in ticketList) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(ticket, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipUpgrade. Fields 2 and 3 are accepted in both repeated-scalar encodings, so the
    /// input does not have to match the unpacked form that Write produces.
    /// </summary>
    private static PBMessage.GM_EquipUpgrade Read(PBMessage.GM_EquipUpgrade message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            long gmid;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipUpgrade created = new PBMessage.GM_EquipUpgrade();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                gmid = reader.ReadInt64();
                message.gmid = gmid;
                continue;
            }
            // This local holds the current field number for whichever list branch runs, so
            // TryReadFieldHeader only matches repeats of that same field.
            int fieldNumber;
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipUpgrade created = new PBMessage.GM_EquipUpgrade();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Like the other list branches, this starts from message.equip or from a new list
                // when equip is null.
                System.Collections.Generic.List<long> equipList = message.equip;
                if (equipList == null) {
                    equipList = new System.Collections.Generic.List<long>();
                }
                // Any wire type other than String is treated as the unpacked form, where each
                // element carries its own header.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    fieldNumber = reader.FieldNumber;
                    do {
                        // The do-while reads the value already positioned by the outer header
                        // first, then keeps reading while the next header is field 2 again.
                        equipList.Add(reader.ReadInt64());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // In the packed form, one length-prefixed block holds all the varints.
                    // HasSubValue stays true until that block is used up. For example, 0x12 0x02
                    // 0x05 0x07 yields 5 then 7.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        equipList.Add(reader.ReadInt64());
                    }
                    // EndSubItem closes the packed block so the outer loop resumes at the next
                    // field header. Leaving it out would leave the reader inside the packed
                    // block's length.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    PBMessage.GM_EquipUpgrade created = new PBMessage.GM_EquipUpgrade();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                // Ticket values follow the same two-encoding logic as equip, but read Int32
                // instead of Int64.
                System.Collections.Generic.List<int> ticketList = message.ticket;
                if (ticketList == null) {
                    ticketList = new System.Collections.Generic.List<int>();
                }
                if (reader.WireType != ProtoBuf.WireType.String) {
                    fieldNumber = reader.FieldNumber;
                    do {
                        ticketList.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // The packed ticket block is decoded exactly like the packed equip block, with
                    // HasSubValue bounding the loop by the block's length.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        ticketList.Add(reader.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipUpgrade created = new PBMessage.GM_EquipUpgrade();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipUpgrade created = new PBMessage.GM_EquipUpgrade();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes GM_EquipUpgradeItem: gmid as a 64-bit varint in field 1, then type, level and curexp
    /// as int32 varints in fields 2 to 4. All four are written even when zero. This overload serves
    /// GM_EquipUpgradeReturn.iteminfo.
    /// </summary>
    private static void Write(PBMessage.GM_EquipUpgradeItem message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipUpgradeItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipUpgradeItem), message.GetType());
        }
        long gmid = message.gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
        int type = message.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        int level = message.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int curexp = message.curexp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(curexp, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads GM_EquipUpgradeItem using the same numbering as its Write overload. Field 1 is read
    /// with ReadInt64, and fields 2 to 4 are read with ReadInt32 into the shared int local.
    /// </summary>
    private static PBMessage.GM_EquipUpgradeItem Read(PBMessage.GM_EquipUpgradeItem message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            long gmid;
            if (field == 1) {
                if (message == null) {
                    PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                gmid = reader.ReadInt64();
                message.gmid = gmid;
                continue;
            }
            int value;
            if (field == 2) {
                if (message == null) {
                    PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.type = value;
                continue;
            }
            if (field == 3) {
                if (message == null) {
                    PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.level = value;
                continue;
            }
            if (field == 4) {
                if (message == null) {
                    PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                value = reader.ReadInt32();
                message.curexp = value;
                continue;
            }
            if (message == null) {
                PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
            reader.AppendExtensionData(message);
        }
        if (message == null) {
            PBMessage.GM_EquipUpgradeItem created = new PBMessage.GM_EquipUpgradeItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }
        return message;
    }
    /// <summary>
    /// Writes result (field 1) and gmid (field 2), then each tickets element as a field-3
    /// sub-message, grade (field 4) only when non-zero, and iteminfo (field 5) only when set,
    /// followed by stored unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_EquipUpgradeReturn message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(PBMessage.GM_EquipUpgradeReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipUpgradeReturn), message.GetType());
        }
        int result = message.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        long gmid = message.gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
        System.Collections.Generic.List<PBMessage.GM_EquipTicketConsume> ticketList = message.tickets;
        // One token variable serves both the ticket loop and the iteminfo block. Every
        // StartSubItem is closed by its EndSubItem before the variable is reused, so the nested
        // lengths never overlap.
        ProtoBuf.SubItemToken token;
        if (ticketList != null) {
            foreach (PBMessage.GM_EquipTicketConsume item in ticketList) {
                // Each ticket entry gets its own 0x1A header ((3 << 3) | 2) and its own length
                // prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int grade = message.grade;
        // Unlike result and gmid, a grade of 0 produces no bytes at all, so field 4 is absent from
        // the output in that case.
        if (grade != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
        }
        PBMessage.GM_EquipUpgradeItem iteminfo = message.iteminfo;
        if (iteminfo != null) {
            // Field 5 uses header 0x2A ((5 << 3) | 2), and the GM_EquipUpgradeItem writer fills
            // the length-prefixed body.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(iteminfo, writer);
            Write(iteminfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
