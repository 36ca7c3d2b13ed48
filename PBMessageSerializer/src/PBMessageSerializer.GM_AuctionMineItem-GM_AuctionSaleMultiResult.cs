public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one GM_AuctionMineItem in ascending field order. Fields 1 to 8 are always
    /// emitted, even when zero. Fields 9 to 11 are emitted only when nonzero. Any unknown fields
    /// kept from an earlier Read are appended last. Each header is the field number shifted left
    /// three bits, ORed with the wire type, so field 1 as Variant is the single byte 0x08.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionMineItem instance, ProtoBuf.ProtoWriter dest)
    {
        // The check is for the exact runtime type, so a subclass instance throws instead of being
        // written with this layout. A null instance fails earlier, because calling GetType on null
        // throws NullReferenceException.
        if (instance.GetType() != typeof(PBMessage.GM_AuctionMineItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionMineItem), instance.GetType());
        {
            // gmid is the only 64-bit member here, so it goes through WriteInt64. The reader must
            // use ReadInt64 for field 1 to keep values above the int range.
            long obj = instance.gmid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj, dest);
        }
        {   // type
            // These unconditional int fields cost two bytes when zero: the header and a single
            // 0x00 byte. A negative value is written as a ten-byte varint, because Int32 under
            // WireType.Variant is sign-extended to 64 bits, as in standard protobuf int32.
            int val = instance.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // kind
            int val = instance.kind;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // profession
            int val = instance.profession;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // usedlevel
            int val = instance.usedlevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // cost
            int val = instance.cost;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // count
            int val = instance.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // remain
            int val = instance.remain;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // indate
            int val = instance.indate;
            // indate, seal and duetime follow a different rule from fields 2 to 8: a zero value
            // writes nothing. On the receiving side, a missing field leaves the member at whatever
            // value the instance already held. The headers are 72 (0x48), 80 (0x50) and 88 (0x58)
            // for fields 9, 10 and 11.
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {   // seal
            int val = instance.seal;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {   // duetime
            int val = instance.duetime;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // AppendExtensionData re-emits fields that Read stored through AppendExtensionData because
        // their numbers were not in the switch. Data from a wider schema therefore survives a read
        // then write round trip. It comes after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, which marks the end of the stream or of the
    /// current length-limited sub-item. If the caller passes an existing instance, the fields are
    /// merged into it. If the same scalar field appears twice, the later value overwrites the
    /// earlier one.
    /// </summary>
    private static PBMessage.GM_AuctionMineItem Read(PBMessage.GM_AuctionMineItem instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily on the first header and registered with the reader
            // through NoteObject right after construction. A caller that passed an instance skips
            // both steps.
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionMineItem();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Each known number maps to one member. The reader converts the varint to the member's
            // width, so field 1 feeds a long and the others feed ints.
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                case 2:
                    instance.type = source.ReadInt32();
                    break;
                case 3:
                    instance.kind = source.ReadInt32();
                    break;
                case 4:
                    instance.profession = source.ReadInt32();
                    break;
                case 5:
                    instance.usedlevel = source.ReadInt32();
                    break;
                case 6:
                    instance.cost = source.ReadInt32();
                    break;
                case 7:
                    instance.count = source.ReadInt32();
                    break;
                case 8:
                    instance.remain = source.ReadInt32();
                    break;
                case 9:
                    instance.indate = source.ReadInt32();
                    break;
                case 10:
                    instance.seal = source.ReadInt32();
                    break;
                case 11:
                    instance.duetime = source.ReadInt32();
                    break;
                // Unrecognised field numbers are kept as extension data instead of being
                // discarded, so the matching Write can replay them.
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached when the very first ReadFieldHeader returned 0, as with an empty message.
        // Creating the instance here means that a caller passing null always gets a non-null
        // result.
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionMineItem();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes an auction query. Every field is optional: the three lists are skipped when null,
    /// key is skipped when null or empty, and the four ints are skipped when zero. Repeated ints
    /// are written unpacked, with one header per element.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionQueryKinds instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionQueryKinds)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionQueryKinds), instance.GetType());
        // A null list and an empty list produce the same output, which is no bytes. For kinds =
        // [3, 5] the output is 08 03 08 05.
        if (instance.kinds != null)
        {
            System.Collections.Generic.List<int> __pbn__kinds = instance.kinds;
            foreach (int __pbn__kinds_i in __pbn__kinds)
            {
                // The element is copied into a local before writing, and the bytes are the same as
                // writing the loop variable directly.
                int __pbn__kinds_i_clone = __pbn__kinds_i;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(__pbn__kinds_i_clone, dest);
            }
        }
        {   // key
            string val = instance.key;
            // Both null and the empty string are omitted. The reader then leaves key unchanged, so
            // these two values cannot be told apart after a round trip. A non-empty key goes out
            // as header 0x12 followed by a length prefix and the UTF-8 bytes.
            if (!string.IsNullOrEmpty(val))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {   // mincost
            // The cost and level bounds are each omitted when zero. A receiver cannot tell a bound
            // of 0 apart from an absent bound.
            int val = instance.mincost;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {   // maxcost
            int val = instance.maxcost;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {   // minlevel
            int val = instance.minlevel;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {   // maxlevel
            int val = instance.maxlevel;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        // profession uses field 7, so each element carries the header byte 0x38.
        if (instance.profession != null)
        {
            System.Collections.Generic.List<int> __pbn__profession = instance.profession;
            foreach (int __pbn__profession_i in __pbn__profession)
            {
                int __pbn__profession_i_clone = __pbn__profession_i;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(__pbn__profession_i_clone, dest);
            }
        }
        // color uses field 8, so each element carries the header byte 0x40.
        if (instance.color != null)
        {
            System.Collections.Generic.List<int> __pbn__color = instance.color;
            foreach (int __pbn__color_i in __pbn__color)
            {
                int __pbn__color_i_clone = __pbn__color_i;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(__pbn__color_i_clone, dest);
            }
        }
        // Unknown fields captured by the matching Read are written after the eight known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Parses the query written by the matching Write. The three repeated int fields accept both
    /// the unpacked form (one header per value) and the packed form (one length-delimited block).
    /// This means either kind of encoder can produce the input.
    /// </summary>
    private static PBMessage.GM_AuctionQueryKinds Read(PBMessage.GM_AuctionQueryKinds instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionQueryKinds();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                {
                    System.Collections.Generic.List<int> kinds = instance.kinds;
                    if (kinds == null)
                        kinds = new System.Collections.Generic.List<int>();
                    // The wire type of the header just read selects the layout. Variant means an
                    // unpacked run of values. String means a packed block whose length prefix
                    // covers every value.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same number, so a run such as 08 03 08 05 is read in one pass. A header
                        // with a different number is left for the outer loop.
                        int repeatedField = source.FieldNumber;
                        do
                        {
                            kinds.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and limits reading to it.
                        // HasSubValue stays true while bytes remain, and EndSubItem closes the
                        // limit. For example, 0A 02 03 05 yields 3 and then 5.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            kinds.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
                case 2:
                {
                    // key is assigned only when ReadString returns a non-null value. Otherwise the
                    // member keeps its earlier value.
                    string key = source.ReadString();
                    if (key != null) instance.key = key;
                    break;
                }
                case 3:
                    // The four bounds are plain scalars, so a repeated header overwrites the
                    // earlier value.
                    instance.mincost = source.ReadInt32();
                    break;
                case 4:
                    instance.maxcost = source.ReadInt32();
                    break;
                case 5:
                    instance.minlevel = source.ReadInt32();
                    break;
                case 6:
                    instance.maxlevel = source.ReadInt32();
                    break;
                case 7:
                {
                    System.Collections.Generic.List<int> profession = instance.profession;
                    if (profession == null)
                        profession = new System.Collections.Generic.List<int>();
                    // Same dual handling as field 1, here for field 7. Packed and unpacked
                    // occurrences may be mixed within one message.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int repeatedField = source.FieldNumber;
                        do
                        {
                            profession.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            profession.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
                case 8:
                {
                    System.Collections.Generic.List<int> color = instance.color;
                    if (color == null)
                        color = new System.Collections.Generic.List<int>();
                    // Same dual handling for field 8.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int repeatedField = source.FieldNumber;
                        do
                        {
                            color.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            color.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    break;
                }
                default:
                    // Any other number is preserved as extension data, including numbers above 8.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Guarantees a non-null result when the input had no fields at all.
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionQueryKinds();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// roleid is written even when zero, so a query for role 0 produces the two bytes 08 00 instead
    /// of an empty body.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionQueryMine instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionQueryMine)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionQueryMine), instance.GetType());
        {   // roleid
            int val = instance.roleid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// A single known field, with everything else routed to extension data. If roleid appears more
    /// than once, the last value wins.
    /// </summary>
    private static PBMessage.GM_AuctionQueryMine Read(PBMessage.GM_AuctionQueryMine instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionQueryMine();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    // ReadInt32 also accepts the ten-byte encoding that Write produces for
                    // negative values.
                    instance.roleid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionQueryMine();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the result code as field 1, then each element of items as a separately framed field 2
    /// sub-message, then any unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionQueryMineResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionQueryMineResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionQueryMineResult), instance.GetType());
        {   // result
            int val = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Each element becomes header 0x12 plus a length-prefixed body. StartSubItem must come
        // before the nested Write and EndSubItem after it, because EndSubItem completes the length
        // for the bytes written in between.
        if (instance.items != null)
        {
            System.Collections.Generic.List<PBMessage.GM_AuctionMineItem> __pbn__items = instance.items;
            foreach (PBMessage.GM_AuctionMineItem __pbn__items_i in __pbn__items)
            {
                PBMessage.GM_AuctionMineItem __pbn__items_i_clone = __pbn__items_i;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __pbn__sub = ProtoBuf.ProtoWriter.StartSubItem(__pbn__items_i_clone, dest);
                // The element's static type selects the GM_AuctionMineItem overload. Its
                // exact-type check therefore applies to every list element.
                Write(__pbn__items_i_clone, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__pbn__sub, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the result code and any number of nested items. Each item is parsed inside its own
    /// length limit.
    /// </summary>
    private static PBMessage.GM_AuctionQueryMineResult Read(PBMessage.GM_AuctionQueryMineResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionQueryMineResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                {
                    System.Collections.Generic.List<PBMessage.GM_AuctionMineItem> items = instance.items;
                    if (items == null)
                        items = new System.Collections.Generic.List<PBMessage.GM_AuctionMineItem>();
                    // Field 2 has no packed branch, because only scalar values can be packed. Each
                    // occurrence is always a length-delimited message.
                    int repeatedField = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast to GM_AuctionMineItem picks that Read overload and passes null,
                        // so a fresh item is built for each element. That Read never returns null,
                        // so an empty sub-message still adds an item with no fields set.
                        PBMessage.GM_AuctionMineItem item = Read((PBMessage.GM_AuctionMineItem)null, source);
                        // EndSubItem uses the token from StartSubItem to restore the outer limit.
                        // Without it, the outer loop would keep reading inside the item's bounds.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        items.Add(item);
                    } while (source.TryReadFieldHeader(repeatedField));
                    break;
                }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionQueryMineResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// All three ints are written unconditionally, in the order type, cost, duration, as fields 1
    /// to 3.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionSaleGold instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionSaleGold)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleGold), instance.GetType());
        {   // type
            int val = instance.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // cost
            int val = instance.cost;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // duration
            int val = instance.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fills type, cost and duration from fields 1 to 3. Members whose fields are absent keep their
    /// prior values.
    /// </summary>
    private static PBMessage.GM_AuctionSaleGold Read(PBMessage.GM_AuctionSaleGold instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionSaleGold();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.type = source.ReadInt32();
                    break;
                case 2:
                    instance.cost = source.ReadInt32();
                    break;
                case 3:
                    instance.duration = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionSaleGold();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// result takes field 1 and type takes field 2. Both are written even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionSaleGoldResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionSaleGoldResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleGoldResult), instance.GetType());
        {   // result
            int val = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // type
            int val = instance.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above: field 1 maps to result and field 2 to type.
    /// </summary>
    private static PBMessage.GM_AuctionSaleGoldResult Read(PBMessage.GM_AuctionSaleGoldResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionSaleGoldResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.type = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionSaleGoldResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Four always-present ints: type, count, cost and duration as fields 1 to 4. count sits at 2
    /// here, which shifts cost and duration down compared with the gold sale message.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionSaleMulti instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionSaleMulti)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleMulti), instance.GetType());
        {   // type
            int val = instance.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // count
            int val = instance.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // cost
            int val = instance.cost;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // duration
            int val = instance.duration;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Field numbers follow the Write above exactly. Reading this message with another message's
    /// mapping would shift cost into count.
    /// </summary>
    private static PBMessage.GM_AuctionSaleMulti Read(PBMessage.GM_AuctionSaleMulti instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AuctionSaleMulti();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.type = source.ReadInt32();
                    break;
                case 2:
                    instance.count = source.ReadInt32();
                    break;
                case 3:
                    instance.cost = source.ReadInt32();
                    break;
                case 4:
                    instance.duration = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AuctionSaleMulti();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Field numbers are assigned per message. Here result is field 3, after type and count, while
    /// in GM_AuctionSaleGoldResult it is field 1. All three values are always written.
    /// </summary>
    private static void Write(PBMessage.GM_AuctionSaleMultiResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AuctionSaleMultiResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleMultiResult), instance.GetType());
        {   // type
            int val = instance.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // count
            int val = instance.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {   // result
            int val = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        // Replays any extension data held by the instance after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

}
