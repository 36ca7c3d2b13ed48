/*
 * Converts a set of leaderboard, fight-result, reward, durability and tower messages to and from
 * the protobuf wire format, using a Read and a Write overload per message type that C# overload
 * resolution picks by parameter type. Each Read loops over field headers until the reader reports
 * the end of the current message or sub-item. It creates the instance only when it has to and
 * registers it with the reader through NoteObject. Unknown field numbers are stored as extension
 * data. Each Write first rejects subclasses, then emits fields in ascending field-number order,
 * wraps nested messages in StartSubItem/EndSubItem, and appends any stored extension data last.
 * Repeated message fields hand each element to the element type's own Read or Write overload, so
 * both sides of every pair must agree on field numbers and wire types.
 */
#pragma warning disable CS1591, CS0612, CS3021
using PBMessage;
    public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a ranking message whose field 1 is a repeated nested GM_TopFightRankSingle and
        /// whose fields 2 to 4 are unsigned varints. Passing null as value makes the method build a
        /// fresh instance; passing an existing instance merges the incoming fields into it.
        /// </summary>
        private static GM_TopFightRank Read(GM_TopFightRank value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current message or
            // sub-item has no bytes left, which ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The instance is created lazily on the first field seen, and NoteObject
                        // registers it with the reader before any nested reads happen. The same
                        // guard is repeated in every branch because any field may arrive first.
                        if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _newValue = value.rankdata ?? new System.Collections.Generic.List<GM_TopFightRankSingle>();
                            // The current field number is remembered so that the loop below can
                            // pull in further elements that carry the same number.
                            var _fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each element is length-delimited. StartSubItem limits the reader
                                // to that element's bytes, so the nested Read's own header loop
                                // stops at the element's end and does not run into the next field.
                                var _newToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the GM_TopFightRankSingle overload allocate a
                                // new element for every entry instead of reusing one.
                                _newValue.Add(PBMessageSerializer.Read((GM_TopFightRankSingle)null, source));
                                // EndSubItem closes the element's bounds so the reader continues
                                // right after it.
                                global::ProtoBuf.ProtoReader.EndSubItem(_newToken, source);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                        }
                        break;
                    case 2:
                        if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // The remaining scalar fields simply overwrite any value already on the
                        // instance. If a field number appears twice, the last occurrence wins.
                        value.myrank = source.ReadUInt32();
                        break;
                    case 3:
                        if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.myrankpercent = source.ReadUInt32();
                        break;
                    case 4:
                        if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.myrankscore = source.ReadUInt32();
                        break;
                    // Field numbers this switch does not know, for example 9 on this message, are
                    // not dropped. AppendExtensionData stores their raw bytes on the instance so
                    // that a later Write can emit them again.
                    default:
                        if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty payload with no fields at all still yields a new default instance, so
            // callers never get null back.
            if (value is null) { value = new GM_TopFightRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Reads one ranking entry. The GM_TopFightRank reader calls it with null for each element
        /// of its repeated field 1.
        /// </summary>
        private static GM_TopFightRankSingle Read(GM_TopFightRankSingle value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.serverID = source.ReadUInt32();
                        break;
                    case 2:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.roleID = source.ReadUInt32();
                        break;
                    case 3:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            // A string field overwrites the property only when ReadString returns
                            // non-null. Otherwise the value already on the instance is kept.
                            var _text = source.ReadString();
                            if (_text != null) value.name = _text;
                        }
                        break;
                    case 4:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _text = source.ReadString();
                            if (_text != null) value.servername = _text;
                        }
                        break;
                    case 5:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.score = source.ReadUInt32();
                        break;
                    case 6:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.proffession = source.ReadUInt32();
                        break;
                    case 7:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.vipLv = source.ReadUInt32();
                        break;
                    default:
                        if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new GM_TopFightRankSingle(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes one ranking entry. The uint fields are always emitted, even when they are zero,
        /// while the two strings are emitted only when they are non-null.
        /// </summary>
        private static void Write(GM_TopFightRankSingle value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass would lose any extra members of its own,
            // because only these seven fields are written, so it is rejected through
            // ThrowUnexpectedSubtype.
            if (value.GetType() != typeof(GM_TopFightRankSingle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopFightRankSingle), value.GetType());
            // Field 1 is written unconditionally. A serverID of 0 still costs a header byte plus a
            // one-byte varint on the wire.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.serverID, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.roleID, dest);
            // A null name is simply left out. Read then keeps whatever name the fresh instance
            // starts with.
            if (value.name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value.name, dest);
            }
            if (value.servername != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value.servername, dest);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.score, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.proffession, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.vipLv, dest);
            // Extension data collected by Read's default branch is written after all known fields,
            // so unknown fields survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a fight result from eleven fields. Fields 2, 5, 7, 9 and 10 are signed varints,
        /// field 8 is a boolean, and the rest are unsigned varints. The Write overload below uses
        /// the same field numbers and types.
        /// </summary>
        private static GM_TopFightResult Read(GM_TopFightResult value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.result = source.ReadUInt32();
                        break;
                    case 2:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // winrate is read as a signed int32. A negative value was written by
                        // WriteInt32 as a ten-byte sign-extended varint, and it decodes back to
                        // the same negative number.
                        value.winrate = source.ReadInt32();
                        break;
                    case 3:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.topfightlevel = source.ReadUInt32();
                        break;
                    case 4:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.topfightstar = source.ReadUInt32();
                        break;
                    case 5:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.combotime = source.ReadInt32();
                        break;
                    case 6:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.topfightstarmax = source.ReadUInt32();
                        break;
                    case 7:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.battletime = source.ReadInt32();
                        break;
                    case 8:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // Field 8 is a varint-encoded boolean.
                        value.isfirstwin = source.ReadBoolean();
                        break;
                    case 9:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.object1id = source.ReadInt32();
                        break;
                    case 10:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.object2id = source.ReadInt32();
                        break;
                    case 11:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.isactive = source.ReadUInt32();
                        break;
                    default:
                        if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new GM_TopFightResult(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes a fight result. Fields 9 and 10 are the only ones skipped when zero; every other
        /// field is always written.
        /// </summary>
        private static void Write(GM_TopFightResult value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(GM_TopFightResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopFightResult), value.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.result, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // WriteInt32 pairs with ReadInt32 on field 2. Switching either side to an unsigned or
            // zigzag encoding would make negative values decode wrongly.
            global::ProtoBuf.ProtoWriter.WriteInt32(value.winrate, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.topfightlevel, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.topfightstar, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.combotime, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.topfightstarmax, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.battletime, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value.isfirstwin, dest);
            // object1id is omitted when it equals default(int), which is 0. When the field is
            // absent, the reader leaves whatever value a new instance starts with.
            if (value.object1id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value.object1id, dest);
            }
            if (value.object2id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value.object2id, dest);
            }
            // isactive has no default check, so it is written even when it is 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.isactive, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads one reward row: two unsigned bounds, two repeated scalar lists and a boolean flag.
        /// Each list field accepts both the packed and the unpacked protobuf encodings.
        /// </summary>
        private static GM_TopfightReward Read(GM_TopfightReward value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.begin = source.ReadUInt32();
                        break;
                    case 2:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.end = source.ReadUInt32();
                        break;
                    case 3:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _newValue = value.objectID ?? new System.Collections.Generic.List<int>();
                            // WireType String on a scalar list means packed encoding: one
                            // length-delimited block of back-to-back varints. For example,
                            // objectID values 5 and 7 arrive as a single field 3 of length 2
                            // holding the bytes 05 07.
                            if (source.WireType == global::ProtoBuf.WireType.String)
                            {
                                var _token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) _newValue.Add(source.ReadInt32());
                                global::ProtoBuf.ProtoReader.EndSubItem(_token, source);
                            }
                            else
                            {
                                // In the unpacked form each element has its own header. The
                                // do/while adds consecutive entries with the same number in one
                                // pass, as in the rank list above.
                                var _fieldNumber = source.FieldNumber;
                                do
                                {
                                    _newValue.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(_fieldNumber));
                            }
                        }
                        break;
                    case 4:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _newValue = value.count ?? new System.Collections.Generic.List<uint>();
                            // The count list is handled the same way as objectID, but each element
                            // is read as a uint32.
                            if (source.WireType == global::ProtoBuf.WireType.String)
                            {
                                var _token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) _newValue.Add(source.ReadUInt32());
                                global::ProtoBuf.ProtoReader.EndSubItem(_token, source);
                            }
                            else
                            {
                                var _fieldNumber = source.FieldNumber;
                                do
                                {
                                    _newValue.Add(source.ReadUInt32());
                                } while (source.TryReadFieldHeader(_fieldNumber));
                            }
                        }
                        break;
                    case 5:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.legend = source.ReadBoolean();
                        break;
                    default:
                        if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new GM_TopfightReward(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes one reward row. The lists are always emitted unpacked, which the reader's
        /// non-packed branch consumes.
        /// </summary>
        private static void Write(GM_TopfightReward value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(GM_TopfightReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopfightReward), value.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.begin, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.end, dest);
            // A null list writes nothing, and an empty list also writes nothing. On the wire, "no
            // items" looks the same as "list absent".
            if (value.objectID != null)
            {
                var __key = value.objectID;
                foreach (var _item in __key)
                {
                    // Every item gets its own field 3 header. Three ids cost three headers rather
                    // than one shared length prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(_item, dest);
                }
            }
            if (value.count != null)
            {
                var __key = value.count;
                foreach (var _item in __key)
                {
                    // count items are written right after all the objectID items. Positional
                    // pairing between the two lists depends only on the order of the items.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(_item, dest);
                }
            }
            // legend is always written, including false.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value.legend, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads the full reward table: an optional text in field 1, repeated nested reward rows in
        /// field 2, and two unsigned values in fields 3 and 4.
        /// </summary>
        private static GM_TopfightRewardAll Read(GM_TopfightRewardAll value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            // As with the other strings, a null result from ReadString leaves
                            // instruction unchanged.
                            var _text = source.ReadString();
                            if (_text != null) value.instruction = _text;
                        }
                        break;
                    case 2:
                        if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _newValue = value.topfightreward ?? new System.Collections.Generic.List<GM_TopfightReward>();
                            var _fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each reward row is its own length-delimited sub-item. The
                                // GM_TopfightReward reader works only within those bounds, and
                                // that includes its packed list blocks.
                                var _newToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                _newValue.Add(PBMessageSerializer.Read((GM_TopfightReward)null, source));
                                global::ProtoBuf.ProtoReader.EndSubItem(_newToken, source);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                        }
                        break;
                    case 3:
                        if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.specialReward = source.ReadUInt32();
                        break;
                    case 4:
                        if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.specialCount = source.ReadUInt32();
                        break;
                    default:
                        if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new GM_TopfightRewardAll(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes the reward table. The nested rows go out through the GM_TopfightReward overload
        /// of Write, each framed as a length-delimited sub-item.
        /// </summary>
        private static void Write(GM_TopfightRewardAll value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(GM_TopfightRewardAll)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopfightRewardAll), value.GetType());
            if (value.instruction != null)
            {
                // instruction is written only when it is non-null, with wire type String for UTF-8
                // text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value.instruction, dest);
            }
            if (value.topfightreward != null)
            {
                var __key = value.topfightreward;
                foreach (var _item in __key)
                {
                    // Nested messages use wire type String because each one is length-prefixed.
                    // StartSubItem reserves the prefix and EndSubItem fills it in once the row's
                    // bytes are known.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var __token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, dest);
                    // Overload resolution on the item's static type selects
                    // Write(GM_TopfightReward, ...), which repeats the exact-type check for each
                    // row.
                    Write(_item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                }
            }
            // Fields 3 and 4 come after all reward rows, which keeps the output in ascending field
            // order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.specialReward, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.specialCount, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a durability summary: three signed varints followed by repeated nested GM_EquipIds
        /// entries in field 4.
        /// </summary>
        private static GM_TotalDur Read(GM_TotalDur value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        // spend, current and max are signed int32 values and pair with WriteInt32
                        // in the Write overload below.
                        value.spend = source.ReadInt32();
                        break;
                    case 2:
                        if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.current = source.ReadInt32();
                        break;
                    case 3:
                        if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.max = source.ReadInt32();
                        break;
                    case 4:
                        if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        {
                            var _newValue = value.equipIds ?? new System.Collections.Generic.List<GM_EquipIds>();
                            var _fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each equipment entry is bounded by its own sub-item and decoded
                                // by the GM_EquipIds overload of Read, starting from null.
                                var _newToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                _newValue.Add(PBMessageSerializer.Read((GM_EquipIds)null, source));
                                global::ProtoBuf.ProtoReader.EndSubItem(_newToken, source);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                        }
                        break;
                    default:
                        if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value is null) { value = new GM_TotalDur(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes a durability summary. The three counters are always emitted, and each equipment
        /// entry is written as a length-delimited nested message.
        /// </summary>
        private static void Write(GM_TotalDur value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(GM_TotalDur)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_TotalDur), value.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.spend, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.current, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.max, dest);
            if (value.equipIds != null)
            {
                var __key = value.equipIds;
                foreach (var _item in __key)
                {
                    // Field 4 repeats once per entry. A null equipIds list writes nothing, and so
                    // does an empty one.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    var __token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, dest);
                    // Overload resolution on the element type routes this call to
                    // Write(GM_EquipIds, ...).
                    Write(_item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Writes tower progress: two unsigned values, the repeated nested record entries in field
        /// 3, then nowFloor in field 4, followed by any extension data.
        /// </summary>
        private static void Write(GM_towerinfo value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(GM_towerinfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_towerinfo), value.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.type, dest);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.lastTime, dest);
            // @record is the escaped member name record. The list is written only when it is
            // non-null, with one framed sub-item per entry.
            if (value.@record != null)
            {
                var __key = value.@record;
                foreach (var _item in __key)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var __token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, dest);
                    // The element type of @record decides which Write overload handles each entry.
                    Write(_item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
                }
            }
            // nowFloor is written after every record entry. It is always emitted, even when it is
            // 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.nowFloor, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
    }

#pragma warning restore CS1591, CS0612, CS3021
