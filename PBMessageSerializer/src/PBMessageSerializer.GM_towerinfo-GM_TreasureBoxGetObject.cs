public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a GM_towerinfo from the reader's current message. It merges into the given instance,
    /// or, when instance is null, into one created on the first field seen, and it always returns a
    /// non-null object. Fields 1, 2 and 4 are unsigned varints assigned directly. Field 3 is a
    /// repeated nested GM_towerRecord. Any other field number is kept as extension data rather than
    /// dropped.
    /// </summary>
    private static global::PBMessage.GM_towerinfo Read(global::PBMessage.GM_towerinfo instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the stream or of the
        // enclosing sub-item, which ends the loop. Fields may arrive in any order, and a repeated
        // scalar field simply overwrites the earlier value.
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // The same lazy-creation check heads every case so the object exists before
                    // its first assignment. NoteObject registers the new instance with the reader
                    // as soon as it is made.
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
                    }
                    instance.type = source.ReadUInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
                    }
                    instance.lastTime = source.ReadUInt32();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
                    }
                    // When the instance already carries a record list, decoded entries are added
                    // after the existing ones, so reading a second payload into it lengthens the
                    // list rather than replacing it.
                    var tmp0 = instance.@record ?? new global::System.Collections.Generic.List<global::PBMessage.GM_towerRecord>();
                    // The field number is kept so the loop below can keep consuming adjacent
                    // entries of the same field.
                    int tmp1 = source.FieldNumber;
                    // Each entry is a length-delimited sub-message. StartSubItem limits the reader
                    // to that length so the nested Read sees 0 at its end, and EndSubItem restores
                    // the outer limit; the two calls must stay paired.
                    do {
                        var tmp2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read build a fresh GM_towerRecord for
                        // every entry.
                        var tmp3 = global::PBMessageSerializer.Read((global::PBMessage.GM_towerRecord)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                        tmp0.Add(tmp3);
                    } while(source.TryReadFieldHeader(tmp1));
                } break;
                case 4: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
                    }
                    // Only the field numbers matter, not the case order; nowFloor is field 4 even
                    // though it is written after the list on the wire.
                    instance.nowFloor = source.ReadUInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
                    }
                    // Unknown field numbers are stored in the instance's extension data so a later
                    // Write can emit them again; this needs a message type that supports
                    // extensions.
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        // An empty message yields no headers, so the instance is created here; an empty payload
        // therefore decodes to a default object, not null.
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerinfo(), source);
        }
        return instance;
    }
    /// <summary>
    /// Encodes one GM_towerRecord as field 1 string, field 2 unsigned varint and field 3 boolean
    /// varint, then appends stored unknown fields. Fields 2 and 3 are written even when zero or
    /// false; only field 1 is skipped, when the string is null.
    /// </summary>
    private static void Write(global::PBMessage.GM_towerRecord instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; an instance of a subclass throws here, before any byte
        // is written for it.
        if((object)instance.GetType() != typeof(global::PBMessage.GM_towerRecord)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_towerRecord), instance.GetType());
        string tmp0 = (string)instance.challengedate;
        if(tmp0 != null) {
            // The header is (field << 3) | wire type, so field 1 with String (length-delimited, 2)
            // gives 0x0A, followed by the length and the UTF-8 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
        }
        uint tmp1 = (uint)instance.floor;
        // Example: floor 0 and result true encode as 0x10 0x00 then 0x18 0x01, since field 2 as a
        // varint is 2 << 3 = 16 and field 3 is 24.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp1, dest);
        bool tmp2 = (bool)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        // Extension data goes last, after the known fields, so fields unknown to this code are
        // carried through unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 string, field 2 uint, field 3 bool. Unknown fields go to
    /// extension data, and an empty message gives a new default instance.
    /// </summary>
    private static global::PBMessage.GM_towerRecord Read(global::PBMessage.GM_towerRecord instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerRecord(), source);
                    }
                    string tmp0 = source.ReadString();
                    // A null string from the reader leaves any existing challengedate in place
                    // instead of clearing it.
                    if(tmp0 != null) {
                        instance.challengedate = tmp0;
                    }
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerRecord(), source);
                    }
                    instance.floor = source.ReadUInt32();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerRecord(), source);
                    }
                    instance.result = source.ReadBoolean();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerRecord(), source);
                    }
                    // Keeping unknown fields here lets a record that carries extra fields be
                    // written back out with them intact.
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_towerRecord(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GM_TowerRelive as the single signed field 1, which is always present, followed by any
    /// extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_TowerRelive instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TowerRelive)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TowerRelive), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses a plain varint, not zigzag. A negative result such as -1 takes ten bytes
        // on the wire, while 0 to 127 take one.
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into result as a signed 32-bit value. Everything else is preserved as
    /// extension data.
    /// </summary>
    private static global::PBMessage.GM_TowerRelive Read(global::PBMessage.GM_TowerRelive instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerRelive(), source);
                    }
                    // ReadInt32 accepts the ten-byte form that WriteInt32 emits for negatives, so
                    // a result of -1 round-trips.
                    instance.result = source.ReadInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerRelive(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerRelive(), source);
        }
        return instance;
    }
    /// <summary>
    /// Both fields are written unconditionally, so result 0 and cost 0 still take two bytes each:
    /// 0x08 0x00 and 0x10 0x00.
    /// </summary>
    private static void Write(global::PBMessage.GM_TowerResult instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TowerResult)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TowerResult), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = (int)instance.cost;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The field numbers here must match Write, with 1 as result and 2 as cost. Swapping them would
    /// exchange the two values on a round trip without any error.
    /// </summary>
    private static global::PBMessage.GM_TowerResult Read(global::PBMessage.GM_TowerResult instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerResult(), source);
                    }
                    instance.result = source.ReadInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerResult(), source);
                    }
                    instance.cost = source.ReadInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerResult(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TowerResult(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GM_TradeCommitFail with all three fields always present: result and peerid as 32-bit
    /// varints, and tradeid as a 64-bit varint in field 3.
    /// </summary>
    private static void Write(global::PBMessage.GM_TradeCommitFail instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TradeCommitFail)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TradeCommitFail), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = (int)instance.peerid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        // tradeid is 64-bit, so the reader must use ReadInt64 for field 3 to keep values beyond
        // the 32-bit range.
        long tmp2 = (long)instance.tradeid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three trade-commit fields in whatever order they arrive. A field that is absent
    /// keeps the value the new or supplied instance already had.
    /// </summary>
    private static global::PBMessage.GM_TradeCommitFail Read(global::PBMessage.GM_TradeCommitFail instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeCommitFail(), source);
                    }
                    instance.result = source.ReadInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeCommitFail(), source);
                    }
                    instance.peerid = source.ReadInt32();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeCommitFail(), source);
                    }
                    instance.tradeid = source.ReadInt64();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeCommitFail(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeCommitFail(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes tradeid and silver as 64-bit varints, then each GM_TradeItem of item as its own field
    /// 3 entry. A null or empty list writes nothing for field 3.
    /// </summary>
    private static void Write(global::PBMessage.GM_TradeContent instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TradeContent)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TradeContent), instance.GetType());
        long tmp0 = (long)instance.tradeid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp0, dest);
        long tmp1 = (long)instance.silver;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp1, dest);
        var tmp2 = (global::System.Collections.Generic.List<global::PBMessage.GM_TradeItem>)instance.item;
        if(tmp2 != null) {
            var tmp3 = (global::System.Collections.Generic.List<global::PBMessage.GM_TradeItem>)tmp2;
            // Repeated messages are not packed: every element gets its own header 0x1A (3 << 3 |
            // 2) and length prefix, so three items mean three headers.
            foreach(global::PBMessage.GM_TradeItem tmp4 in tmp3) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                // StartSubItem returns a token that EndSubItem uses to record the element's length
                // once the nested Write has produced its bytes.
                var tmp5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                // Overload resolution picks the GM_TradeItem Write of this class for the nested
                // body.
                global::PBMessageSerializer.Write(tmp4, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp5, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads GM_TradeContent. Item entries arrive as length-delimited sub-messages under field 3
    /// and are decoded one by one with the GM_TradeItem Read.
    /// </summary>
    private static global::PBMessage.GM_TradeContent Read(global::PBMessage.GM_TradeContent instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeContent(), source);
                    }
                    instance.tradeid = source.ReadInt64();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeContent(), source);
                    }
                    instance.silver = source.ReadInt64();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeContent(), source);
                    }
                    // As with tower records, an existing item list is appended to, so reading into
                    // a populated instance adds items after those already present.
                    var tmp0 = instance.@item ?? new global::System.Collections.Generic.List<global::PBMessage.GM_TradeItem>();
                    int tmp1 = source.FieldNumber;
                    do {
                        var tmp2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp3 = global::PBMessageSerializer.Read((global::PBMessage.GM_TradeItem)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                        tmp0.Add(tmp3);
                    } while(source.TryReadFieldHeader(tmp1));
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeContent(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeContent(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GM_TradeItem with packid, grid and count always present, and gmid, type and seal only
    /// when nonzero. A default item therefore takes six bytes: 0x08 0x00 0x10 0x00 0x18 0x00.
    /// </summary>
    private static void Write(global::PBMessage.GM_TradeItem instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TradeItem)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TradeItem), instance.GetType());
        int tmp0 = (int)instance.packid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = (int)instance.grid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = (int)instance.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        long tmp3 = (long)instance.gmid;
        // Zero is treated as unset and not written. A reader that sees no field 4 leaves gmid as
        // its instance already holds it, so a round trip keeps the value only if that is also 0.
        if((long)tmp3 != (long)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp3, dest);
        }
        int tmp4 = (int)instance.type;
        if((int)tmp4 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        }
        int tmp5 = (int)instance.seal;
        if((int)tmp5 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads all six item fields. Fields 4 to 6 may be missing from the wire, and their absence is
    /// normal, not an error.
    /// </summary>
    private static global::PBMessage.GM_TradeItem Read(global::PBMessage.GM_TradeItem instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    instance.packid = source.ReadInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    instance.grid = source.ReadInt32();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    instance.count = source.ReadInt32();
                } break;
                case 4: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    // gmid is the only 64-bit field of the item, matching WriteInt64 on the writer
                    // side.
                    instance.gmid = source.ReadInt64();
                } break;
                case 5: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    instance.type = source.ReadInt32();
                } break;
                case 6: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    instance.seal = source.ReadInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeItem(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GM_TradeLockFail: result always, packid and grid only when nonzero. Example: result
    /// 2, packid 0, grid 5 encode as 0x08 0x02 0x18 0x05, with field 2 missing entirely.
    /// </summary>
    private static void Write(global::PBMessage.GM_TradeLockFail instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TradeLockFail)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TradeLockFail), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = (int)instance.packid;
        if((int)tmp1 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        }
        int tmp2 = (int)instance.grid;
        if((int)tmp2 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the lock-failure fields. packid and grid stay as the instance had them when the writer
    /// dropped them for being zero.
    /// </summary>
    private static global::PBMessage.GM_TradeLockFail Read(global::PBMessage.GM_TradeLockFail instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeLockFail(), source);
                    }
                    instance.result = source.ReadInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeLockFail(), source);
                    }
                    instance.packid = source.ReadInt32();
                } break;
                case 3: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeLockFail(), source);
                    }
                    instance.grid = source.ReadInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeLockFail(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeLockFail(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes tradeid always, as a 64-bit varint, and peerid only when nonzero, then extension
    /// data.
    /// </summary>
    private static void Write(global::PBMessage.GM_TradeMessage instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TradeMessage)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TradeMessage), instance.GetType());
        long tmp0 = (long)instance.tradeid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp0, dest);
        int tmp1 = (int)instance.peerid;
        if((int)tmp1 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads GM_TradeMessage. A missing field 2 is what the writer above produces for peerid 0.
    /// </summary>
    private static global::PBMessage.GM_TradeMessage Read(global::PBMessage.GM_TradeMessage instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeMessage(), source);
                    }
                    instance.tradeid = source.ReadInt64();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeMessage(), source);
                    }
                    instance.peerid = source.ReadInt32();
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeMessage(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TradeMessage(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result, then each GM_ActivityObject of ObjectInfo as a separate length-delimited
    /// field 2 entry, using the GM_ActivityObject Write of this class.
    /// </summary>
    private static void Write(global::PBMessage.GM_TrapPVE_Result instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TrapPVE_Result)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TrapPVE_Result), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        var tmp1 = (global::System.Collections.Generic.List<global::PBMessage.GM_ActivityObject>)instance.ObjectInfo;
        if(tmp1 != null) {
            var tmp2 = (global::System.Collections.Generic.List<global::PBMessage.GM_ActivityObject>)tmp1;
            // The loop enumerates the list directly, so the list must not be changed while it
            // runs, or the List enumerator throws.
            foreach(global::PBMessage.GM_ActivityObject tmp3 in tmp2) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tmp4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
                global::PBMessageSerializer.Write(tmp3, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp4, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads GM_TrapPVE_Result. Field 2 entries are decoded with the GM_ActivityObject Read and
    /// gathered with the same append-to-existing pattern as the other repeated fields.
    /// </summary>
    private static global::PBMessage.GM_TrapPVE_Result Read(global::PBMessage.GM_TrapPVE_Result instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TrapPVE_Result(), source);
                    }
                    instance.result = source.ReadInt32();
                } break;
                case 2: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TrapPVE_Result(), source);
                    }
                    var tmp0 = instance.ObjectInfo ?? new global::System.Collections.Generic.List<global::PBMessage.GM_ActivityObject>();
                    int tmp1 = source.FieldNumber;
                    do {
                        var tmp2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each GM_ActivityObject is decoded within the bounds set by StartSubItem,
                        // so its own unknown fields stay inside it instead of spilling into this
                        // message.
                        var tmp3 = global::PBMessageSerializer.Read((global::PBMessage.GM_ActivityObject)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp2, source);
                        tmp0.Add(tmp3);
                    } while(source.TryReadFieldHeader(tmp1));
                } break;
                default: {
                    if(instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TrapPVE_Result(), source);
                    }
                    source.AppendExtensionData(instance);
                } break;
            }
        }
        if(instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GM_TrapPVE_Result(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes GM_TreasureBoxGetObject: result always, and leftTime and whetherFree only when
    /// nonzero. Every subObject entry then follows as a field 4 sub-message, and extension data
    /// comes last.
    /// </summary>
    private static void Write(global::PBMessage.GM_TreasureBoxGetObject instance, global::ProtoBuf.ProtoWriter dest) {
        if((object)instance.GetType() != typeof(global::PBMessage.GM_TreasureBoxGetObject)) global:: ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TreasureBoxGetObject), instance.GetType());
        int tmp0 = (int)instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = (int)instance.leftTime;
        // Example: leftTime 30 writes 0x10 0x1E, while leftTime 0 writes nothing at all for field
        // 2.
        if((int)tmp1 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        }
        int tmp2 = (int)instance.whetherFree;
        if((int)tmp2 != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        }
        var tmp3 = (global::System.Collections.Generic.List<global::PBMessage.GM_TreasureBoxGetSubObject>)instance.subObject;
        if(tmp3 != null) {
            var tmp4 = (global::System.Collections.Generic.List<global::PBMessage.GM_TreasureBoxGetSubObject>)tmp3;
            foreach(global::PBMessage.GM_TreasureBoxGetSubObject tmp5 in tmp4) {
                // Field 4 with the length-delimited wire type gives header 4 << 3 | 2 = 34 (0x22),
                // repeated once per element.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                var tmp6 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
                global::PBMessageSerializer.Write(tmp5, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp6, dest);
            }
        }
        // Extension data is appended after the list, so unknown fields read earlier are re-emitted
        // after all known ones, whatever their original position.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
