public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a GM_HonorShopBuy_Return from the reader, one field header at a time. When
    /// the caller passes null, the object is created on the first field seen, so an empty message
    /// still yields a fresh instance rather than null.
    /// </summary>
    private static PBMessage.GM_HonorShopBuy_Return Read(PBMessage.GM_HonorShopBuy_Return instance, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 once the reader reaches the end of the current message or
        // sub-item, which ends the loop. Any positive result is a field number to dispatch on.
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
            } else {
                // The object is created lazily, inside each branch, so that a caller-supplied
                // instance is filled in place and a null one is created only when data arrives.
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopBuy_Return result = new PBMessage.GM_HonorShopBuy_Return();
                    // The new object is registered with the reader before any of its fields are
                    // assigned. Keeping that order means every construction path in these Read
                    // methods does the same thing.
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                // Field 1 is read as a varint into m_Result. If the field appears twice in the
                // stream, the later value simply overwrites the earlier one, so the last
                // occurrence wins.
                int value = source.ReadInt32();
                instance.m_Result = value;
                continue;
            }
            // Any field number other than 1 reaches this path. It still needs an instance, because
            // the unknown bytes are stored on the object.
            if ((object)instance == null) {
                PBMessage.GM_HonorShopBuy_Return result2 = new PBMessage.GM_HonorShopBuy_Return();
                ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                instance = result2;
            }
            // Unrecognised fields are copied into the instance's extension storage instead of
            // being dropped. ProtoWriter.AppendExtensionData in the Write methods emits them again
            // after the known fields.
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        // Covers an input with no fields at all, for example a zero-length sub-item, so the method
        // never returns null.
        if ((object)instance == null) {
            PBMessage.GM_HonorShopBuy_Return result3 = new PBMessage.GM_HonorShopBuy_Return();
            ProtoBuf.ProtoReader.NoteObject((object)result3, source);
            instance = result3;
        }
        return instance;
    }
    /// <summary>
    /// Serialises every scalar field unconditionally, followed by each list element as a
    /// length-delimited sub-message and then any preserved extension data. A value of 0 is still
    /// written, so the output size does not depend on whether fields hold defaults.
    /// </summary>
    private static void Write(PBMessage.GM_HonorShopInfo_Return obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
        // before anything is written, so no partial output reaches dest.
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HonorShopInfo_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopInfo_Return), ((object)obj).GetType());
        }
        int value = obj.m_leftcount;
        // Wire type 0 is a varint. The header for field 1 with that wire type encodes as the
        // single tag byte 8 (1*8+0).
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        // Int32 values are written as varints. Small positives take one byte, for example 5
        // becomes 0x05, while a negative value is sign-extended and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int value2 = obj.m_lefttime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = obj.m_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        System.Collections.Generic.List<PBMessage.GM_HonorShopObjInfo> m_HonorShopObjInfo = obj.m_HonorShopObjInfo;
        // A null list writes nothing, and so does an empty list. On the wire the two cases cannot
        // be told apart.
        if (m_HonorShopObjInfo == null) {
        } else {
            System.Collections.Generic.List<PBMessage.GM_HonorShopObjInfo> list = m_HonorShopObjInfo;
            foreach (PBMessage.GM_HonorShopObjInfo item in list) {
                // Each element gets its own header with wire type 2, which is length-delimited.
                // For field 4 the tag byte is 34 (4*8+2). Elements are not packed, so three items
                // produce three separate field-4 records.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)2, dest);
                // StartSubItem and EndSubItem bracket the nested write so the writer can fill in
                // the element's length prefix. The header, StartSubItem, nested Write and
                // EndSubItem must stay in this order.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
                // Overload resolution at compile time picks the GM_HonorShopObjInfo writer further
                // down in this class, because item is statically of that type.
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data captured during an earlier Read is appended after the known fields. Its
        // field numbers are the ones that were unknown when the message was read.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Fills a GM_HonorShopInfo_Return from fields 1 to 4 in whatever order they arrive. Field 4 is
    /// a repeated sub-message list, and every other field number goes to extension data.
    /// </summary>
    private static PBMessage.GM_HonorShopInfo_Return Read(PBMessage.GM_HonorShopInfo_Return instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // One int scratch variable holds each scalar before it is assigned. The list branch
            // also reuses it to remember the current field number.
            int value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopInfo_Return result = new PBMessage.GM_HonorShopInfo_Return();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadInt32();
                instance.m_leftcount = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopInfo_Return result2 = new PBMessage.GM_HonorShopInfo_Return();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadInt32();
                instance.m_lefttime = value;
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopInfo_Return result3 = new PBMessage.GM_HonorShopInfo_Return();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                value = source.ReadInt32();
                instance.m_count = value;
                continue;
            }
            if (num != 4) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopInfo_Return result4 = new PBMessage.GM_HonorShopInfo_Return();
                    ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                    instance = result4;
                }
                // Elements are appended to the list already held by the instance, so reading into
                // an existing object extends its list instead of replacing it.
                System.Collections.Generic.List<PBMessage.GM_HonorShopObjInfo> m_HonorShopObjInfo = instance.m_HonorShopObjInfo;
                if (m_HonorShopObjInfo == null) {
                    m_HonorShopObjInfo = new System.Collections.Generic.List<PBMessage.GM_HonorShopObjInfo>();
                }
                // Saves the number of the field just read (4 here) so the loop below can tell
                // whether the next header continues the same repeated run.
                value = (int)source.FieldNumber;
                // At least one element is always read, because the header for it has already been
                // consumed by ReadFieldHeader.
                do {
                    System.Collections.Generic.List<PBMessage.GM_HonorShopObjInfo> dest = m_HonorShopObjInfo;
                    // StartSubItem reads the length prefix and limits the reader to that element's
                    // bytes. That limit is what makes the nested Read stop at the element's end.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the element reader create a new GM_HonorShopObjInfo for
                    // every item, so no two list entries share an object.
                    PBMessage.GM_HonorShopObjInfo value2 = Read((PBMessage.GM_HonorShopObjInfo)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // EndSubItem must run before the next header is read, otherwise the reader
                    // would still be limited to the finished element.
                    dest.Add(value2);
                } while (source.TryReadFieldHeader((int)value));
                // If field 4 appears again later, separated by other fields, this branch is
                // entered again and appends to the same list.
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HonorShopInfo_Return result5 = new PBMessage.GM_HonorShopInfo_Return();
                ProtoBuf.ProtoReader.NoteObject((object)result5, source);
                instance = result5;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_HonorShopInfo_Return result6 = new PBMessage.GM_HonorShopInfo_Return();
            ProtoBuf.ProtoReader.NoteObject((object)result6, source);
            instance = result6;
        }
        return instance;
    }
    /// <summary>
    /// Writes the three int fields in order 1, 2, 3, each always present, then any extension data.
    /// Nested calls from list writers arrive here between StartSubItem and EndSubItem.
    /// </summary>
    private static void Write(PBMessage.GM_HonorShopObjInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HonorShopObjInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopObjInfo), ((object)obj).GetType());
        }
        int value = obj.m_objpos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int value2 = obj.m_objid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = obj.m_objbuy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads one GM_HonorShopObjInfo. From the list loops it is called with null and bounded by the
    /// enclosing sub-item, so it stops at the element's end rather than at the end of the whole
    /// stream.
    /// </summary>
    private static PBMessage.GM_HonorShopObjInfo Read(PBMessage.GM_HonorShopObjInfo instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopObjInfo result = new PBMessage.GM_HonorShopObjInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadInt32();
                instance.m_objpos = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopObjInfo result2 = new PBMessage.GM_HonorShopObjInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadInt32();
                instance.m_objid = value;
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopObjInfo result3 = new PBMessage.GM_HonorShopObjInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                value = source.ReadInt32();
                instance.m_objbuy = value;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HonorShopObjInfo result4 = new PBMessage.GM_HonorShopObjInfo();
                ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                instance = result4;
            }
            // Unknown fields inside an element are kept on that element, not on the parent
            // message.
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        // An element encoded with zero length still becomes a non-null object with all three
        // fields at 0.
        if ((object)instance == null) {
            PBMessage.GM_HonorShopObjInfo result5 = new PBMessage.GM_HonorShopObjInfo();
            ProtoBuf.ProtoReader.NoteObject((object)result5, source);
            instance = result5;
        }
        return instance;
    }
    /// <summary>
    /// Writes only the result code as field 1, always present even when 0, followed by extension
    /// data.
    /// </summary>
    private static void Write(PBMessage.GM_HonorShopRe_Return obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HonorShopRe_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopRe_Return), ((object)obj).GetType());
        }
        int value = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Same shape as the buy-result reader: field 1 goes into m_Result and everything else into
    /// extension storage, and an empty input yields a new instance.
    /// </summary>
    private static PBMessage.GM_HonorShopRe_Return Read(PBMessage.GM_HonorShopRe_Return instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HonorShopRe_Return result = new PBMessage.GM_HonorShopRe_Return();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                int value = source.ReadInt32();
                instance.m_Result = value;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HonorShopRe_Return result2 = new PBMessage.GM_HonorShopRe_Return();
                ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                instance = result2;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_HonorShopRe_Return result3 = new PBMessage.GM_HonorShopRe_Return();
            ProtoBuf.ProtoReader.NoteObject((object)result3, source);
            instance = result3;
        }
        return instance;
    }
    /// <summary>
    /// Fields 1 and 2 are always written, but fields 3 and 4 are written only when they are
    /// non-zero.
    /// </summary>
    private static void Write(PBMessage.GM_HotKey obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HotKey)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HotKey), ((object)obj).GetType());
        }
        int value = obj.skillid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int value2 = obj.postion;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = obj.isskill;
        // When isskill is 0, field 3 is left out entirely. For example, skillid=7, postion=2,
        // isskill=0, gmid=0 produces only the two headers for fields 1 and 2.
        if (value3 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        } else {
        }
        long value4 = obj.gmid;
        // gmid is a 64-bit value and is written with WriteInt64, again as a varint on wire type 0.
        // It is skipped when it is 0.
        if (value4 != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteInt64(value4, dest);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads GM_HotKey fields 1 to 4. Because Write omits zero isskill and gmid, reading into an
    /// existing instance leaves those two fields with whatever values they already had when the
    /// stream does not carry them.
    /// </summary>
    private static PBMessage.GM_HotKey Read(PBMessage.GM_HotKey instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKey result = new PBMessage.GM_HotKey();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadInt32();
                instance.skillid = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKey result2 = new PBMessage.GM_HotKey();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadInt32();
                instance.postion = value;
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKey result3 = new PBMessage.GM_HotKey();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                value = source.ReadInt32();
                instance.isskill = value;
                continue;
            }
            if (num != 4) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKey result4 = new PBMessage.GM_HotKey();
                    ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                    instance = result4;
                }
                // Field 4 is read as a 64-bit integer, matching the WriteInt64 call in the writer
                // above.
                long value2 = source.ReadInt64();
                instance.gmid = value2;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HotKey result5 = new PBMessage.GM_HotKey();
                ProtoBuf.ProtoReader.NoteObject((object)result5, source);
                instance = result5;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_HotKey result6 = new PBMessage.GM_HotKey();
            ProtoBuf.ProtoReader.NoteObject((object)result6, source);
            instance = result6;
        }
        return instance;
    }
    /// <summary>
    /// Writes roleid and count as always-present fields 1 and 2, then each hot key as its own
    /// length-delimited field-3 record. The count field is written as stored and is not derived
    /// from the list size.
    /// </summary>
    private static void Write(PBMessage.GM_HotKeyList obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HotKeyList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HotKeyList), ((object)obj).GetType());
        }
        int value = obj.roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int value2 = obj.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        System.Collections.Generic.List<PBMessage.GM_HotKey> hotskill = obj.hotskill;
        // A null hotskill list writes no field-3 records.
        if (hotskill == null) {
        } else {
            System.Collections.Generic.List<PBMessage.GM_HotKey> list = hotskill;
            foreach (PBMessage.GM_HotKey item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)2, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads GM_HotKeyList. Each field-3 record becomes a new GM_HotKey parsed by the reader above
    /// and is appended to the instance's existing hotskill list.
    /// </summary>
    private static PBMessage.GM_HotKeyList Read(PBMessage.GM_HotKeyList instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKeyList result = new PBMessage.GM_HotKeyList();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadInt32();
                instance.roleid = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKeyList result2 = new PBMessage.GM_HotKeyList();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadInt32();
                instance.count = value;
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HotKeyList result3 = new PBMessage.GM_HotKeyList();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                System.Collections.Generic.List<PBMessage.GM_HotKey> hotskill = instance.hotskill;
                if (hotskill == null) {
                    hotskill = new System.Collections.Generic.List<PBMessage.GM_HotKey>();
                }
                // Holds field number 3 for the consecutive-run check in the loop condition.
                value = (int)source.FieldNumber;
                do {
                    System.Collections.Generic.List<PBMessage.GM_HotKey> dest = hotskill;
                    // The element reader sees only this sub-item's bytes, so its own
                    // ReadFieldHeader loop ends at the element boundary.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    PBMessage.GM_HotKey value2 = Read((PBMessage.GM_HotKey)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    dest.Add(value2);
                } while (source.TryReadFieldHeader((int)value));
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HotKeyList result4 = new PBMessage.GM_HotKeyList();
                ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                instance = result4;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_HotKeyList result5 = new PBMessage.GM_HotKeyList();
            ProtoBuf.ProtoReader.NoteObject((object)result5, source);
            instance = result5;
        }
        return instance;
    }
    /// <summary>
    /// Writes fields in the order 1, 2, 3, 4, 5, 6, with the repeated player list as field 2
    /// sitting between type and houseID. The unsigned fields use WriteUInt32, and all scalars are
    /// always written.
    /// </summary>
    private static void Write(PBMessage.GM_HouseInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_HouseInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HouseInfo), ((object)obj).GetType());
        }
        uint value = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        // Unsigned varints never need ten bytes. For example, 300 encodes as the two bytes 0xAC
        // 0x02.
        ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
        System.Collections.Generic.List<PBMessage.GM_SinglePlayer> singleplayer = obj.singleplayer;
        if (singleplayer == null) {
        } else {
            System.Collections.Generic.List<PBMessage.GM_SinglePlayer> list = singleplayer;
            foreach (PBMessage.GM_SinglePlayer item in list) {
                // Each player is framed as its own field-2 sub-message, with tag byte 18 (2*8+2).
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)2, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        uint value2 = obj.houseID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(value2, dest);
        bool value3 = obj.hasstart;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, dest);
        // The bool is sent as a varint on wire type 0: true becomes 1 and false becomes 0, and it
        // is written either way.
        ProtoBuf.ProtoWriter.WriteBoolean(value3, dest);
        uint value4 = obj.battletime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(value4, dest);
        uint value5 = obj.battimescore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(value5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads GM_HouseInfo fields 1 to 6 in any order. The list field accepts its elements in
    /// consecutive runs, and unknown fields go to extension data.
    /// </summary>
    private static PBMessage.GM_HouseInfo Read(PBMessage.GM_HouseInfo instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            // The scratch variable here is a uint, so the list branch keeps the field number in
            // its own int instead of reusing it.
            uint value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadUInt32();
                instance.type = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result2 = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                System.Collections.Generic.List<PBMessage.GM_SinglePlayer> singleplayer = instance.singleplayer;
                if (singleplayer == null) {
                    singleplayer = new System.Collections.Generic.List<PBMessage.GM_SinglePlayer>();
                }
                // Saves field number 2 so the loop keeps reading adjacent player records and stops
                // at the first header with a different number.
                int fieldNumber = (int)source.FieldNumber;
                do {
                    System.Collections.Generic.List<PBMessage.GM_SinglePlayer> dest = singleplayer;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each player element is parsed by the GM_SinglePlayer reader overload into a
                    // fresh object.
                    PBMessage.GM_SinglePlayer value2 = Read((PBMessage.GM_SinglePlayer)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    dest.Add(value2);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result3 = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                value = source.ReadUInt32();
                instance.houseID = value;
                continue;
            }
            if (num != 4) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result4 = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                    instance = result4;
                }
                // ReadBoolean reads the varint and turns it into a bool for hasstart.
                bool value3 = source.ReadBoolean();
                instance.hasstart = value3;
                continue;
            }
            if (num != 5) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result5 = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result5, source);
                    instance = result5;
                }
                value = source.ReadUInt32();
                instance.battletime = value;
                continue;
            }
            if (num != 6) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_HouseInfo result6 = new PBMessage.GM_HouseInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result6, source);
                    instance = result6;
                }
                value = source.ReadUInt32();
                instance.battimescore = value;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_HouseInfo result7 = new PBMessage.GM_HouseInfo();
                ProtoBuf.ProtoReader.NoteObject((object)result7, source);
                instance = result7;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_HouseInfo result8 = new PBMessage.GM_HouseInfo();
            ProtoBuf.ProtoReader.NoteObject((object)result8, source);
            instance = result8;
        }
        return instance;
    }
    /// <summary>
    /// Writes three int fields, always present and in order 1, 2, 3, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_InspireInfo obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_InspireInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InspireInfo), ((object)obj).GetType());
        }
        int value = obj.m_Inspire;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int value2 = obj.m_Diamond;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        int value3 = obj.m_Promote;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads the three GM_InspireInfo ints. A repeated field keeps its last value, and other field
    /// numbers are preserved as extension data.
    /// </summary>
    private static PBMessage.GM_InspireInfo Read(PBMessage.GM_InspireInfo instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_InspireInfo result = new PBMessage.GM_InspireInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadInt32();
                instance.m_Inspire = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_InspireInfo result2 = new PBMessage.GM_InspireInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadInt32();
                instance.m_Diamond = value;
                continue;
            }
            if (num != 3) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_InspireInfo result3 = new PBMessage.GM_InspireInfo();
                    ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                    instance = result3;
                }
                value = source.ReadInt32();
                instance.m_Promote = value;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_InspireInfo result4 = new PBMessage.GM_InspireInfo();
                ProtoBuf.ProtoReader.NoteObject((object)result4, source);
                instance = result4;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_InspireInfo result5 = new PBMessage.GM_InspireInfo();
            ProtoBuf.ProtoReader.NoteObject((object)result5, source);
            instance = result5;
        }
        return instance;
    }
    /// <summary>
    /// Writes objectid and count as unsigned varints in fields 1 and 2, both always present, then
    /// any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_InstanceReward obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_InstanceReward)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InstanceReward), ((object)obj).GetType());
        }
        uint value = obj.objectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
        uint value2 = obj.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(value2, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads fields 1 and 2 as unsigned values. A message containing neither field still produces a
    /// new instance with both fields at 0.
    /// </summary>
    private static PBMessage.GM_InstanceReward Read(PBMessage.GM_InstanceReward instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            uint value;
            if (num != 1) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_InstanceReward result = new PBMessage.GM_InstanceReward();
                    ProtoBuf.ProtoReader.NoteObject((object)result, source);
                    instance = result;
                }
                value = source.ReadUInt32();
                instance.objectid = value;
                continue;
            }
            if (num != 2) {
            } else {
                if ((object)instance == null) {
                    PBMessage.GM_InstanceReward result2 = new PBMessage.GM_InstanceReward();
                    ProtoBuf.ProtoReader.NoteObject((object)result2, source);
                    instance = result2;
                }
                value = source.ReadUInt32();
                instance.count = value;
                continue;
            }
            if ((object)instance == null) {
                PBMessage.GM_InstanceReward result3 = new PBMessage.GM_InstanceReward();
                ProtoBuf.ProtoReader.NoteObject((object)result3, source);
                instance = result3;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        if ((object)instance == null) {
            PBMessage.GM_InstanceReward result4 = new PBMessage.GM_InstanceReward();
            ProtoBuf.ProtoReader.NoteObject((object)result4, source);
            instance = result4;
        }
        return instance;
    }
    /// <summary>
    /// Writes count, then each per-value attribute as a field-2 sub-message, then levelNum as field
    /// 3, then extension data. Like the other writers, it rejects subclasses before any bytes are
    /// written.
    /// </summary>
    private static void Write(PBMessage.GM_InstensifyAttribute_All obj, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_InstensifyAttribute_All)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InstensifyAttribute_All), ((object)obj).GetType());
        }
        // count is written as stored; nothing here ties it to the number of allAttr elements.
        int value = obj.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        System.Collections.Generic.List<PBMessage.GM_InstensifyAttribute_PerValue> allAttr = obj.allAttr;
        if (allAttr == null) {
        } else {
            System.Collections.Generic.List<PBMessage.GM_InstensifyAttribute_PerValue> list = allAttr;
            foreach (PBMessage.GM_InstensifyAttribute_PerValue item in list) {
                // Each attribute entry is framed separately with tag byte 18. A null or empty
                // allAttr emits nothing for field 2.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)2, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
                // Resolves to the GM_InstensifyAttribute_PerValue writer overload. Its output is
                // length-prefixed by the surrounding StartSubItem and EndSubItem calls.
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // levelNum is written after the list, so on the wire field 3 follows every field-2 record.
        int value2 = obj.levelNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
}
