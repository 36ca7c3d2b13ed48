/*
 * Serializes a family of GM_All* wrapper messages with protobuf-net, each Write paired with a Read
 * over the same field layout. Most wrappers pair one scalar in field 1 with a repeated list of
 * sub-messages in field 2; GM_AllNewSkillReturn instead carries three repeated lists in fields 1
 * to 3. Each Write checks the exact runtime type, emits fields in ascending field-number order and
 * then replays stored extension data. Each Read loops over field headers until the reader returns
 * zero, dispatches by field number and builds the target object lazily on the first field it sees.
 * Nested items are bracketed by StartSubItem/EndSubItem tokens and handed to the Read or Write
 * overload for the item type, chosen at compile time by the argument's static type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes GM_AllEliteFB. Field 1 is count, read as an unsigned 32-bit varint; field 2 is a
    /// repeated GM_EliteFB sub-message; any other field number goes to extension data. Passing null
    /// for value makes this method allocate the instance, while a non-null value is filled in place
    /// and returned.
    /// </summary>
    private static PBMessage.GM_AllEliteFB Read(PBMessage.GM_AllEliteFB value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or enclosing sub-item is exhausted,
        // which ends the loop. A positive result is the field number of the tag just consumed, and
        // that field's payload must be read before the next call.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The nested inequality tests send field 2 and unknown fields into the inner branches,
            // each of which ends in continue, so only field 1 reaches the code at the bottom of
            // the loop body.
            if (num != 1)
            {
                if (num != 2)
                {
                    // The instance is created only when a field actually arrives. NoteObject
                    // registers it with the reader straight away, before any of its content is
                    // read, so the object is known to the reader while its children are decoded.
                    if (value == null)
                    {
                        PBMessage.GM_AllEliteFB instance = new PBMessage.GM_AllEliteFB();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    // An unrecognised field is copied into the object's extension store rather
                    // than dropped, so a later Write of the same object can emit it again. The
                    // continue keeps the field-1 code below from running for this tag.
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllEliteFB instance = new PBMessage.GM_AllEliteFB();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_EliteFB> list = value.datas;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_EliteFB>();
                    }
                    // The field number is saved so that the loop below can recognise further
                    // entries carrying the same tag.
                    int field = source.FieldNumber;
                    // The first element's header was already consumed by ReadFieldHeader, so the
                    // first element is read unconditionally. TryReadFieldHeader then consumes the
                    // next tag only if it matches the saved field. For example, with three field-2
                    // entries followed by a field-1 entry, all three items are read in one pass,
                    // and field 1 is left for the outer ReadFieldHeader.
                    do
                    {
                        List<PBMessage.GM_EliteFB> list2 = list;
                        // StartSubItem reads the length prefix and confines the reader to that
                        // many bytes for the nested Read. The token must come back to EndSubItem
                        // afterwards so that the outer message's limit is restored before the next
                        // tag is looked for.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast selects the GM_EliteFB overload at compile time, and
                        // because null is passed, that overload allocates a fresh item for every
                        // element.
                        PBMessage.GM_EliteFB instance = Read((PBMessage.GM_EliteFB)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            // Control reaches here only for field 1, the one case not handled by the inner
            // branches.
            if (value == null)
            {
                PBMessage.GM_AllEliteFB instance = new PBMessage.GM_AllEliteFB();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // If several field-1 tags appear, each one overwrites the previous value, so the last
            // count in the stream wins.
            uint val = source.ReadUInt32();
            value.count = val;
        }
        // An empty message still produces a new, noted instance here, so the method never returns
        // null. For example, a zero-length sub-item makes the loop exit at once and lands in this
        // branch.
        if (value == null)
        {
            PBMessage.GM_AllEliteFB instance = new PBMessage.GM_AllEliteFB();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllEquipUpgrade: count as field 1 (signed 32-bit varint), then each
    /// GM_EquipUpgradeItem as its own field-2 entry, then any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllEquipUpgrade value, ProtoBuf.ProtoWriter dest)
    {
        // The type check requires an exact match. A subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base type's fields.
        if (value.GetType() != typeof(PBMessage.GM_AllEquipUpgrade))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllEquipUpgrade), value.GetType());
        }
        // count is written unconditionally, even when zero. A count of 0 therefore still costs two
        // bytes: the field-1 varint tag (1<<3|0 = 8) and a single zero byte.
        int val = value.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<PBMessage.GM_EquipUpgradeItem> list = value.item;
        // A null list writes nothing for field 2, and so does an empty one. On the wire the two
        // cases cannot be told apart.
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_EquipUpgradeItem subItem = en.Current;
                    // Each element gets its own length-delimited field-2 tag; elements are written
                    // one after another as separate entries, not combined under a single length
                    // prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    // The start/end pair brackets the nested Write so the writer can emit the
                    // item's length prefix once the item's bytes are known. The same token must be
                    // passed to EndSubItem.
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        // Extension data captured by the matching Read is written after every known field. Unknown
        // fields from the input therefore end up after field 2 in the output, wherever they first
        // appeared.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllEquipUpgrade using the same layout as the Write above. Field 1 is read as a
    /// signed Int32, field 2 as repeated GM_EquipUpgradeItem, and anything else goes to extension
    /// data.
    /// </summary>
    private static PBMessage.GM_AllEquipUpgrade Read(PBMessage.GM_AllEquipUpgrade value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllEquipUpgrade instance = new PBMessage.GM_AllEquipUpgrade();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllEquipUpgrade instance = new PBMessage.GM_AllEquipUpgrade();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_EquipUpgradeItem> list = value.item;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_EquipUpgradeItem>();
                    }
                    // Saved so that consecutive field-2 tags are read in the same pass.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_EquipUpgradeItem> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast picks the GM_EquipUpgradeItem reader, which builds a new
                        // item for each element.
                        PBMessage.GM_EquipUpgradeItem instance = Read((PBMessage.GM_EquipUpgradeItem)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllEquipUpgrade instance = new PBMessage.GM_AllEquipUpgrade();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // ReadInt32 matches the WriteInt32 in the Write above, so a negative count such as -1
            // survives a round trip unchanged.
            int val = source.ReadInt32();
            value.count = val;
        }
        // This covers a message with no fields at all, so callers always receive an instance.
        if (value == null)
        {
            PBMessage.GM_AllEquipUpgrade instance = new PBMessage.GM_AllEquipUpgrade();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllGangApply: roleId as field 1 (Int32 varint), each GM_GangRole in roles as a
    /// field-2 entry, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllGangApply value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllGangApply))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllGangApply), value.GetType());
        }
        // roleId is emitted even when zero; nothing here compares it against a default value.
        int val = value.roleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<PBMessage.GM_GangRole> list = value.roles;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_GangRole subItem = en.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    // Resolves to the GM_GangRole Write overload, the same element writer that
                    // GM_AllGangRole's roles list uses further down.
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllGangApply: field 1 into roleId, repeated field 2 as GM_GangRole items, and
    /// other tags into extension data.
    /// </summary>
    private static PBMessage.GM_AllGangApply Read(PBMessage.GM_AllGangApply value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangApply instance = new PBMessage.GM_AllGangApply();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangApply instance = new PBMessage.GM_AllGangApply();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_GangRole> list = value.roles;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_GangRole>();
                    }
                    // Saved for TryReadFieldHeader so that a run of GM_GangRole entries is
                    // consumed without returning to the outer loop.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_GangRole> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Uses the same GM_GangRole reader as GM_AllGangRole, so the two wrappers
                        // share one element format.
                        PBMessage.GM_GangRole instance = Read((PBMessage.GM_GangRole)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllGangApply instance = new PBMessage.GM_AllGangApply();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // A later field-1 tag overwrites an earlier one; the last roleId read is kept.
            int val = source.ReadInt32();
            value.roleId = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllGangApply instance = new PBMessage.GM_AllGangApply();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllGangBadge: gmid as field 1 (64-bit varint), each GM_GangBadge in badges as a
    /// field-2 entry, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllGangBadge value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllGangBadge))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllGangBadge), value.GetType());
        }
        // Varint length grows with magnitude. For example, gmid = 300 takes two bytes after the
        // tag, and a zero gmid is still written as one byte.
        long val = value.gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        List<PBMessage.GM_GangBadge> list = value.badges;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_GangBadge subItem = en.Current;
                    // Field 2 uses the String wire type because each badge is a length-delimited
                    // sub-message.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllGangBadge: field 1 into gmid as Int64, repeated field 2 as GM_GangBadge items,
    /// and other tags into extension data.
    /// </summary>
    private static PBMessage.GM_AllGangBadge Read(PBMessage.GM_AllGangBadge value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangBadge instance = new PBMessage.GM_AllGangBadge();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangBadge instance = new PBMessage.GM_AllGangBadge();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_GangBadge> list = value.badges;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_GangBadge>();
                    }
                    // The saved number lets the do-while keep reading while the next tag is still
                    // field 2.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_GangBadge> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the GM_GangBadge reader allocate each badge.
                        PBMessage.GM_GangBadge instance = Read((PBMessage.GM_GangBadge)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllGangBadge instance = new PBMessage.GM_AllGangBadge();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // ReadInt64 pairs with the WriteInt64 in the Write above, so the full 64-bit range of
            // gmid round-trips.
            long val = source.ReadInt64();
            value.gmid = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllGangBadge instance = new PBMessage.GM_AllGangBadge();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllGangInfo: roleId as field 1 (Int32 varint), each GM_GangInfo in gang as a
    /// field-2 entry, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllGangInfo value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllGangInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllGangInfo), value.GetType());
        }
        int val = value.roleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<PBMessage.GM_GangInfo> list = value.gang;
        // When gang is null, only field 1 and any extension data are written.
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_GangInfo subItem = en.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllGangInfo: field 1 into roleId, repeated field 2 as GM_GangInfo items, and
    /// unknown tags into extension data.
    /// </summary>
    private static PBMessage.GM_AllGangInfo Read(PBMessage.GM_AllGangInfo value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangInfo instance = new PBMessage.GM_AllGangInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangInfo instance = new PBMessage.GM_AllGangInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_GangInfo> list = value.gang;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_GangInfo>();
                    }
                    // Saved for the run-reading loop below.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_GangInfo> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The GM_GangInfo reader handles the nested fields within the limit set by
                        // StartSubItem.
                        PBMessage.GM_GangInfo instance = Read((PBMessage.GM_GangInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllGangInfo instance = new PBMessage.GM_AllGangInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // Reaching this point means the tag was field 1; the value replaces any earlier
            // roleId.
            int val = source.ReadInt32();
            value.roleId = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllGangInfo instance = new PBMessage.GM_AllGangInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllGangLog: gmid as field 1 (Int64 varint), each GM_GangLog in logs as a field-2
    /// entry, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllGangLog value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllGangLog))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllGangLog), value.GetType());
        }
        // Written unconditionally; a negative gmid is encoded as a full-width varint, not zigzag,
        // because WriteInt64 is used here instead of a signed-zigzag writer.
        long val = value.gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        List<PBMessage.GM_GangLog> list = value.logs;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_GangLog subItem = en.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllGangLog: field 1 into gmid as Int64, repeated field 2 as GM_GangLog items, and
    /// other tags into extension data.
    /// </summary>
    private static PBMessage.GM_AllGangLog Read(PBMessage.GM_AllGangLog value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangLog instance = new PBMessage.GM_AllGangLog();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangLog instance = new PBMessage.GM_AllGangLog();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_GangLog> list = value.logs;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_GangLog>();
                    }
                    // Saved so that consecutive log entries are read in one pass.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_GangLog> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        PBMessage.GM_GangLog instance = Read((PBMessage.GM_GangLog)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllGangLog instance = new PBMessage.GM_AllGangLog();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // Must stay ReadInt64 to match the WriteInt64 in the Write above.
            long val = source.ReadInt64();
            value.gmid = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllGangLog instance = new PBMessage.GM_AllGangLog();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllGangRole, with the same layout as GM_AllGangApply: roleId in field 1 and
    /// GM_GangRole entries in field 2. Bytes from either type decode under the other's Read.
    /// </summary>
    private static void Write(PBMessage.GM_AllGangRole value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllGangRole))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllGangRole), value.GetType());
        }
        int val = value.roleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<PBMessage.GM_GangRole> list = value.roles;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_GangRole subItem = en.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllGangRole; apart from the created type, the logic is identical to the
    /// GM_AllGangApply reader.
    /// </summary>
    private static PBMessage.GM_AllGangRole Read(PBMessage.GM_AllGangRole value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangRole instance = new PBMessage.GM_AllGangRole();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllGangRole instance = new PBMessage.GM_AllGangRole();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_GangRole> list = value.roles;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_GangRole>();
                    }
                    // Saved for TryReadFieldHeader.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_GangRole> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        PBMessage.GM_GangRole instance = Read((PBMessage.GM_GangRole)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllGangRole instance = new PBMessage.GM_AllGangRole();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // The last field-1 value in the stream ends up in roleId.
            int val = source.ReadInt32();
            value.roleId = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllGangRole instance = new PBMessage.GM_AllGangRole();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllInviteData: count as field 1 (Int32 varint), each GM_InviteData in invites as
    /// a field-2 entry, then extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllInviteData value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllInviteData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllInviteData), value.GetType());
        }
        // Always written, so even an empty invite list produces a two-byte message body: the tag
        // plus a zero count.
        int val = value.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        List<PBMessage.GM_InviteData> list = value.invites;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_InviteData subItem = en.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllInviteData: field 1 into count, repeated field 2 as GM_InviteData items, and
    /// other tags into extension data.
    /// </summary>
    private static PBMessage.GM_AllInviteData Read(PBMessage.GM_AllInviteData value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllInviteData instance = new PBMessage.GM_AllInviteData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    source.AppendExtensionData(value);
                    continue;
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllInviteData instance = new PBMessage.GM_AllInviteData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_InviteData> list = value.invites;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_InviteData>();
                    }
                    // Saved so that consecutive invite entries are consumed together.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_InviteData> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        PBMessage.GM_InviteData instance = Read((PBMessage.GM_InviteData)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            if (value == null)
            {
                PBMessage.GM_AllInviteData instance = new PBMessage.GM_AllInviteData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // ReadInt32 matches the WriteInt32 used for count in the Write above.
            int val = source.ReadInt32();
            value.count = val;
        }
        if (value == null)
        {
            PBMessage.GM_AllInviteData instance = new PBMessage.GM_AllInviteData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
    /// <summary>
    /// Encodes GM_AllNewSkillReturn, which has no scalar field. Fields 1, 2 and 3 are repeated
    /// sub-message lists (skillhole, activeskillfuwen, skillinfos), written in that order and
    /// followed by extension data.
    /// </summary>
    private static void Write(PBMessage.GM_AllNewSkillReturn value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_AllNewSkillReturn))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllNewSkillReturn), value.GetType());
        }
        // Each list is checked on its own; a null list is skipped while the others are still
        // written.
        List<PBMessage.GM_NewSkillHole> list = value.skillhole;
        if (list != null)
        {
            using (var en = list.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_NewSkillHole subItem = en.Current;
                    // skillhole entries go under field 1 with the length-delimited wire type, so
                    // each tag byte is 1<<3|2 = 10.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        List<PBMessage.GM_ActiveSkillFuwen> list2 = value.activeskillfuwen;
        if (list2 != null)
        {
            using (var en = list2.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_ActiveSkillFuwen subItem = en.Current;
                    // activeskillfuwen entries use field 2 and are written only after every
                    // skillhole entry.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        List<PBMessage.GM_NewSkill> list3 = value.skillinfos;
        if (list3 != null)
        {
            using (var en = list3.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    PBMessage.GM_NewSkill subItem = en.Current;
                    // skillinfos entries use field 3 and come last among the known fields.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                    Write(subItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(stoken, dest);
                }
            }
        }
        // Unknown fields kept from an earlier Read come after all three lists.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes GM_AllNewSkillReturn. Three nested inequality tests send field 3 and field 2 to
    /// their list readers and unknown tags to extension data, so field 1 is handled by the code at
    /// the bottom of the loop body.
    /// </summary>
    private static PBMessage.GM_AllNewSkillReturn Read(PBMessage.GM_AllNewSkillReturn value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    // Only tags other than 1, 2 and 3 fall into extension data.
                    if (num != 3)
                    {
                        if (value == null)
                        {
                            PBMessage.GM_AllNewSkillReturn instance = new PBMessage.GM_AllNewSkillReturn();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                            value = instance;
                        }
                        source.AppendExtensionData(value);
                        continue;
                    }
                    else
                    {
                        if (value == null)
                        {
                            PBMessage.GM_AllNewSkillReturn instance = new PBMessage.GM_AllNewSkillReturn();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                            value = instance;
                        }
                        List<PBMessage.GM_NewSkill> list = value.skillinfos;
                        if (list == null)
                        {
                            list = new List<PBMessage.GM_NewSkill>();
                        }
                        // Saved so that consecutive skillinfos entries (field 3) are read
                        // together.
                        int field = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_NewSkill> list2 = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null cast selects the GM_NewSkill reader, which allocates one
                            // item per element.
                            PBMessage.GM_NewSkill instance = Read((PBMessage.GM_NewSkill)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list2.Add(instance);
                        } while (source.TryReadFieldHeader(field));
                        continue;
                    }
                }
                else
                {
                    if (value == null)
                    {
                        PBMessage.GM_AllNewSkillReturn instance = new PBMessage.GM_AllNewSkillReturn();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    List<PBMessage.GM_ActiveSkillFuwen> list = value.activeskillfuwen;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_ActiveSkillFuwen>();
                    }
                    // Saved so that consecutive activeskillfuwen entries (field 2) are read
                    // together.
                    int field = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_ActiveSkillFuwen> list2 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Nested GM_ActiveSkillFuwen fields are decoded within the byte limit set
                        // by StartSubItem.
                        PBMessage.GM_ActiveSkillFuwen instance = Read((PBMessage.GM_ActiveSkillFuwen)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(instance);
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            }
            // Control reaches here only for field 1, the skillhole list; no continue is needed
            // because this is the last step of the loop body.
            if (value == null)
            {
                PBMessage.GM_AllNewSkillReturn instance = new PBMessage.GM_AllNewSkillReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            List<PBMessage.GM_NewSkillHole> list3 = value.skillhole;
            if (list3 == null)
            {
                list3 = new List<PBMessage.GM_NewSkillHole>();
            }
            // field3 is always 1 at this point, so TryReadFieldHeader keeps consuming skillhole
            // entries until a different tag appears.
            int field3 = source.FieldNumber;
            do
            {
                List<PBMessage.GM_NewSkillHole> list4 = list3;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Each GM_NewSkillHole is read into a new instance because null is passed.
                PBMessage.GM_NewSkillHole instance = Read((PBMessage.GM_NewSkillHole)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                list4.Add(instance);
            } while (source.TryReadFieldHeader(field3));
        }
        // A message with none of the three lists and no unknown fields still returns a new
        // instance here, never null.
        if (value == null)
        {
            PBMessage.GM_AllNewSkillReturn instance = new PBMessage.GM_AllNewSkillReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
}
