/*
 * Converts a group of PBMessage types to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, as one part of the partial PBMessageSerializer type model. Each
 * Write checks the object's exact type, writes a header and value for each field in ascending
 * field-number order, and finishes with any preserved extension data. Each Read loops over field
 * headers, switches on the field number, and builds its object lazily. Nested messages are
 * bracketed by StartSubItem/EndSubItem, and the Write and Read overloads call each other by
 * overload resolution: GM_GemmeEquipInfo holds GM_GemmeEquipItem entries, and each of those holds
 * GM_GemmeItem entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads one GM_GangSkill from the current message or sub-item. If instance is non-null,
    /// incoming fields are merged into it; otherwise a new object is created when the first field
    /// arrives. Field 1 is a scalar. Fields 2, 3 and 4 are repeated int32 values and may arrive
    /// either packed or unpacked.
    /// </summary>
    private static PBMessage.GM_GangSkill Read(PBMessage.GM_GangSkill instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero when the current message or the enclosing sub-item's length
        // is used up, so this loop stops at the message boundary and never reads past it.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    // The object is created only when it is first needed. NoteObject registers it
                    // with the reader right after construction, so any reference tracking in the
                    // reader knows about it before its fields are filled. The same block appears
                    // in every case because any field number may be the first to arrive.
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GangSkill();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // This is a varint int32. If field 1 appears more than once, each later value
                    // overwrites the earlier one, so the last occurrence wins.
                    var resetCost = source.ReadInt32();

                    instance.resetCost = resetCost;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GangSkill();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var id = instance.id;

                    // When the list is null, a new empty list is used, so appending below never
                    // dereferences null.
                    if (id == null)
                        id = new List<int>();
                    // Repeated scalars have two encodings. Unpacked data has one Variant header
                    // per element. Packed data has a single length-delimited (String) header
                    // followed by the bare varints. For example, the values 3 and 5 arrive either
                    // as two field-2 headers, each followed by one byte, or as one field-2 header
                    // with length 2 followed by bytes 03 05.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // The field number is kept so the loop below can keep consuming
                        // consecutive repeats of the same field without going back to the outer
                        // switch.
                        var fieldNumber = source.FieldNumber;

                        // The first value belongs to the header the outer loop has already read.
                        // TryReadFieldHeader then consumes the next header only if it carries the
                        // same field number; otherwise it leaves that header for the outer while
                        // loop. Elements of this field that come after a different field are still
                        // appended, on a later pass through this case.
                        do
                        {
                            id.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and limits the reader to those
                        // bytes. HasSubValue stays true while bytes remain, and EndSubItem
                        // restores the outer limit, so the packed run cannot spill into the
                        // following fields.
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);

                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            id.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    }

                    break;

                case 3:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GangSkill();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var lv = instance.lv;

                    if (lv == null)
                        lv = new List<int>();
                    // Field 3 follows the same two-encoding logic as field 2, appending each
                    // decoded int32 to lv.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        var fieldNumber = source.FieldNumber;

                        do
                        {
                            lv.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);

                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            lv.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    }

                    break;

                case 4:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GangSkill();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var posId = instance.posId;

                    if (posId == null)
                        posId = new List<int>();
                    // Field 4 is decoded the same way as fields 2 and 3, with values appended to
                    // posId.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        var fieldNumber = source.FieldNumber;

                        do
                        {
                            posId.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);

                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            posId.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(token, source);
                    }

                    break;

                // A field number not listed above is not an error. The object is still created
                // first, because the extension storage lives on it.
                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GangSkill();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // AppendExtensionData copies the raw field into the object's extension
                    // storage, so a later Write can emit it again through
                    // ProtoWriter.AppendExtensionData.
                    source.AppendExtensionData(instance);
                    break;
            }

        // An empty message has zero bytes, so the loop never runs. It still produces a new object,
        // which means this method never returns null.
        if (instance == null)
        {
            var created = new PBMessage.GM_GangSkill();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeCompose_Request as three varint int32 fields. Each field is written even when
    /// it is zero, so a zero value still costs a header byte plus one value byte, and the reader
    /// always sees all three fields.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeCompose_Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived type would carry members this routine cannot
        // write, so ThrowUnexpectedSubtype rejects it instead of silently dropping data.
        if (obj.GetType() != typeof(PBMessage.GM_GemmeCompose_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeCompose_Request),
                obj.GetType()
            );
        // ReadInt32 decodes this value on the other side. A negative int32 is sign-extended to a
        // ten-byte varint by the protobuf rules.
        var gemmeid = obj.gemmeid;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(gemmeid, dest);
        var gemmenum = obj.gemmenum;

        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(gemmenum, dest);
        var extrause = obj.extrause;

        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(extrause, dest);

        // This runs after the known fields. Any unknown fields captured when the object was read
        // are written back, so a read followed by a write keeps them.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeCompose_Request using the same lazy-create, switch-on-field-number loop as the
    /// other Read methods. Fields 1, 2 and 3 are plain varint int32 values that are assigned
    /// directly, and unknown numbers go to extension data.
    /// </summary>
    private static PBMessage.GM_GemmeCompose_Request Read(PBMessage.GM_GemmeCompose_Request instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // If field 1 repeats, later values overwrite earlier ones; this applies to
                    // every scalar case in this file.
                    var gemmeid = source.ReadInt32();

                    instance.gemmeid = gemmeid;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gemmenum = source.ReadInt32();

                    instance.gemmenum = gemmenum;
                    break;

                case 3:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var extrause = source.ReadInt32();

                    instance.extrause = extrause;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        // A zero-length request still yields an object, whose three fields keep the values they
        // received at construction.
        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeCompose_Request();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeCompose_Return. Field 1 is always written, but field 2 is omitted when it is
    /// zero. For example, result 0 and gemmeid 0 produce only the two bytes for field 1, while
    /// gemmeid 7 adds a field-2 header and one value byte.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeCompose_Return obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeCompose_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeCompose_Return),
                obj.GetType()
            );
        var result = obj.result;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        var gemmeid = obj.gemmeid;

        // When field 2 is skipped, a reader leaves gemmeid at the value its target object already
        // had, from construction or from the instance passed in.
        if (gemmeid != 0)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(gemmeid, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeCompose_Return. Because field 2 may be missing on the wire, gemmeid is
    /// assigned only when its header actually appears.
    /// </summary>
    private static PBMessage.GM_GemmeCompose_Return Read(PBMessage.GM_GemmeCompose_Return instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var result = source.ReadInt32();

                    instance.result = result;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gemmeid = source.ReadInt32();

                    instance.gemmeid = gemmeid;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeCompose_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeCompose_Return();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeDemount_Request. Field 1 is a 64-bit varint and field 2 is a 32-bit varint,
    /// and both are always written.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeDemount_Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeDemount_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeDemount_Request),
                obj.GetType()
            );
        var equipgmid = obj.equipgmid;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt64 encodes the full 64-bit range as a varint. The reader must decode this field
        // with ReadInt64 to recover values outside the int32 range.
        ProtoWriter.WriteInt64(equipgmid, dest);
        var holeid = obj.holeid;

        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(holeid, dest);

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeDemount_Request, decoding field 1 as int64 to match the 64-bit write and field
    /// 2 as int32.
    /// </summary>
    private static PBMessage.GM_GemmeDemount_Request Read(PBMessage.GM_GemmeDemount_Request instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // The 64-bit read matches the Write side, so any long stored in equipgmid
                    // survives a round trip.
                    var equipgmid = source.ReadInt64();

                    instance.equipgmid = equipgmid;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var holeid = source.ReadInt32();

                    instance.holeid = holeid;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeDemount_Request();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeDemount_Return. The result is always written. The equipinfo field is written
    /// as a length-delimited sub-message only when it is non-null; a null field produces no bytes
    /// at all.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeDemount_Return obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeDemount_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeDemount_Return),
                obj.GetType()
            );
        var result = obj.result;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        var equipinfo = obj.equipinfo;

        if (equipinfo == null)
        {
        }
        else
        {
            // An embedded message uses the String (length-delimited) wire type. StartSubItem
            // reserves the length prefix, and EndSubItem fills it in once the nested Write has
            // produced its bytes, so header, token and nested write must stay in this order.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

            var token =
                ProtoWriter.StartSubItem(equipinfo,
                    dest
                );

            // This call resolves to the Write overload for equipinfo's declared type, so the
            // nested object goes through its own field rules and exact-type check.
            Write(equipinfo,
                dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeDemount_Return. Field 2 holds a nested message, which is decoded within the
    /// sub-item's length limit.
    /// </summary>
    private static PBMessage.GM_GemmeDemount_Return Read(PBMessage.GM_GemmeDemount_Return instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var result = source.ReadInt32();

                    instance.result = result;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // The existing equipinfo is passed to the nested Read, so a repeated field 2
                    // merges into the same object instead of replacing it, following protobuf's
                    // rule for embedded messages.
                    var equipinfo = instance.equipinfo;
                    // StartSubItem confines the nested Read to the declared length. Without it,
                    // the nested loop would keep consuming this message's remaining fields.
                    var token = ProtoReader.StartSubItem(source);

                    var readItem = Read(equipinfo, source);

                    ProtoReader.EndSubItem(token, source);

                    var equipItem = readItem;

                    // The field is assigned only when the nested Read returned an object, so an
                    // existing value is never replaced with null.
                    if (equipItem != null)
                        instance.equipinfo = equipItem;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeDemount_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeDemount_Return();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeEquipInfo. It writes count as a varint, then each entry of gem as its own
    /// field-2 sub-message. A null list writes nothing for field 2, and so does an empty list.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeEquipInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeEquipInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeEquipInfo),
                obj.GetType()
            );
        var count = obj.count;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);
        var gem = obj.gem;

        if (gem == null)
        {
        }
        else
        {
            var enumerator = gem.GetEnumerator();

            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;

                // Embedded messages cannot be packed, so every element gets its own header and
                // length prefix. For example, three entries produce three separate field-2
                // records, in list order.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

                var token = ProtoWriter.StartSubItem(current,
                    dest
                );

                // This call resolves to the GM_GemmeEquipItem Write, which in turn writes that
                // item's own list of GM_GemmeItem.
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeEquipInfo. Field 2 is decoded as a run of GM_GemmeEquipItem sub-messages, with
    /// each one appended in the order it appears on the wire.
    /// </summary>
    private static PBMessage.GM_GemmeEquipInfo Read(PBMessage.GM_GemmeEquipInfo instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipInfo();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var count = source.ReadInt32();

                    instance.count = count;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipInfo();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gem = instance.gem;

                    if (gem == null)
                        gem = new List<PBMessage.GM_GemmeEquipItem>();
                    // Only the header-per-element form is handled here, because a repeated message
                    // field has no packed encoding.
                    var fieldNumber = source.FieldNumber;

                    do
                    {
                        var list = gem;
                        var token = ProtoReader.StartSubItem(source);

                        // Passing default, which is null, makes each element a new object.
                        // Elements are never merged into one another or into existing list
                        // entries.
                        var equipItem =
                            Read(default(PBMessage.GM_GemmeEquipItem), source);

                        // EndSubItem must close each element before TryReadFieldHeader looks for
                        // the next one. Otherwise the next header would be read inside the
                        // finished element's length.
                        ProtoReader.EndSubItem(token,
                            source
                        );
                        list.Add(equipItem);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipInfo();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeEquipInfo();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeEquipItem. Field 1 is a 64-bit varint and field 2 is an int32 varint, and
    /// both are always written. Each GM_GemmeItem in item is then written as its own field-3
    /// sub-message, and a null list writes nothing for field 3.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeEquipItem obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeEquipItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeEquipItem),
                obj.GetType()
            );
        var gmid = obj.gmid;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(gmid, dest);
        var roleid = obj.roleid;

        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleid, dest);
        var item = obj.item;

        if (item == null)
        {
        }
        else
        {
            var enumerator = item.GetEnumerator();

            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;

                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);

                var token = ProtoWriter.StartSubItem(current,
                    dest
                );

                // This call resolves to the GM_GemmeItem Write, which emits that item's three
                // int32 fields inside the sub-item this token brackets.
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeEquipItem. Field 1 is int64, field 2 is int32, and field 3 is a run of
    /// GM_GemmeItem sub-messages. Each element is read into a new object and appended in wire
    /// order.
    /// </summary>
    private static PBMessage.GM_GemmeEquipItem Read(PBMessage.GM_GemmeEquipItem instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gmid = source.ReadInt64();

                    instance.gmid = gmid;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var roleid = source.ReadInt32();

                    instance.roleid = roleid;
                    break;

                case 3:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var item = instance.item;

                    if (item == null)
                        item = new List<PBMessage.GM_GemmeItem>();
                    // The run of consecutive field-3 headers is consumed here. If another field
                    // interrupts the run, a later pass through this case appends the remaining
                    // elements.
                    var fieldNumber = source.FieldNumber;

                    do
                    {
                        var list = item;
                        var token =
                            ProtoReader.StartSubItem(source);

                        var gemmeItem =
                            Read(default(PBMessage.GM_GemmeItem), source);

                        ProtoReader.EndSubItem(token,
                            source
                        );
                        list.Add(gemmeItem);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeEquipItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeEquipItem();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeInsert_Request. Field 1 is an int64, and fields 2 and 3 are int32. All three
    /// are written even when zero, so the reader always receives a value for each.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeInsert_Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeInsert_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeInsert_Request),
                obj.GetType()
            );
        var equipgmid = obj.equipgmid;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(equipgmid, dest);
        var holeid = obj.holeid;

        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(holeid, dest);
        var gemmeid = obj.gemmeid;

        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(gemmeid, dest);

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeInsert_Request with the standard loop. The 64-bit read of field 1 pairs with
    /// the WriteInt64 on the Write side.
    /// </summary>
    private static PBMessage.GM_GemmeInsert_Request Read(PBMessage.GM_GemmeInsert_Request instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var equipgmid = source.ReadInt64();

                    instance.equipgmid = equipgmid;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var holeid = source.ReadInt32();

                    instance.holeid = holeid;
                    break;

                case 3:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gemmeid = source.ReadInt32();

                    instance.gemmeid = gemmeid;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Request();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeInsert_Request();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeInsert_Return with the same layout as GM_GemmeDemount_Return: result always,
    /// then equipinfo as a field-2 sub-message only when it is non-null.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeInsert_Return obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeInsert_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeInsert_Return),
                obj.GetType()
            );
        var result = obj.result;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        var equipinfo = obj.equipinfo;

        if (equipinfo == null)
        {
        }
        else
        {
            // The header, StartSubItem, nested Write and EndSubItem form one unit. EndSubItem
            // patches the length that StartSubItem reserved.
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);

            var token =
                ProtoWriter.StartSubItem(equipinfo,
                    dest
                );

            Write(equipinfo,
                dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeInsert_Return. The nested equipinfo is decoded within its sub-item and merged
    /// into any object already held in that field.
    /// </summary>
    private static PBMessage.GM_GemmeInsert_Return Read(PBMessage.GM_GemmeInsert_Return instance,
        global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var result = source.ReadInt32();

                    instance.result = result;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    // Passing the current equipinfo lets a repeated field 2 merge into one object,
                    // as in the GM_GemmeDemount_Return reader.
                    var equipinfo = instance.equipinfo;
                    var token = ProtoReader.StartSubItem(source);

                    var readItem = Read(equipinfo, source);

                    ProtoReader.EndSubItem(token, source);

                    var equipItem = readItem;

                    // Because of this null check, an existing equipinfo is kept whenever the
                    // nested Read returns nothing.
                    if (equipItem != null)
                        instance.equipinfo = equipItem;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeInsert_Return();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeInsert_Return();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GemmeItem, the innermost type in the equip info tree, as three always-present
    /// int32 varints in fields 1, 2 and 3.
    /// </summary>
    private static void Write(PBMessage.GM_GemmeItem obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GemmeItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GemmeItem),
                obj.GetType()
            );
        var holenum = obj.holenum;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(holenum, dest);
        var gemmeid = obj.gemmeid;

        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(gemmeid, dest);
        var holetype = obj.holetype;

        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(holetype, dest);

        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads GM_GemmeItem. It is called with a null instance for each list element, so the lazy
    /// creation here produces the element object.
    /// </summary>
    private static PBMessage.GM_GemmeItem Read(PBMessage.GM_GemmeItem instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var holenum = source.ReadInt32();

                    instance.holenum = holenum;
                    break;

                case 2:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var gemmeid = source.ReadInt32();

                    instance.gemmeid = gemmeid;
                    break;

                case 3:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    var holetype = source.ReadInt32();

                    instance.holetype = holetype;
                    break;

                default:
                    if (instance == null)
                    {
                        var created = new PBMessage.GM_GemmeItem();
                        ProtoReader.NoteObject(created,
                            source
                        );
                        instance = created;
                    }

                    source.AppendExtensionData(instance);
                    break;
            }

        // An element sub-item with length zero still yields a new GM_GemmeItem, so the caller
        // never appends null to its list.
        if (instance == null)
        {
            var created = new PBMessage.GM_GemmeItem();
            ProtoReader.NoteObject(created,
                source
            );
            instance = created;
        }

        return instance;
    }

    /// <summary>
    /// Writes GM_GeneralResult as a single always-present int32 in field 1, followed by any
    /// preserved extension data. A result of zero still produces its header and value byte.
    /// </summary>
    private static void Write(PBMessage.GM_GeneralResult obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_GeneralResult))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GeneralResult),
                obj.GetType()
            );
        var result = obj.result;

        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);

        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
