/*
 * Hand-written protobuf-net serialization for a set of PBMessage types, with one Write and one
 * Read overload per type, all on the shared TypeModel partial class. Each Write checks the exact
 * runtime type and emits fields in ascending field-number order, calling the matching Write
 * overload for each nested message inside a length-prefixed sub-item. Each Read loops over field
 * headers until the current message or sub-item ends, and creates the target object lazily on the
 * first field it sees. Field numbers it does not know go into the object's extension data, which
 * the matching Write appends again after the known fields. The methods keep no state of their own;
 * all position and nesting state lives in the ProtoReader or ProtoWriter passed in, so nested
 * calls must run strictly between StartSubItem and EndSubItem on the same reader or writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Decodes a DB_MailDataReturn from the reader's current message or sub-item, filling the given
    /// instance or building a new one. Field 1 is a varint role id and field 2 is a repeated nested
    /// DB_MailData. Any other field number is kept as extension data. Fields are handled in
    /// whatever order they arrive, because each pass through the switch handles one header.
    /// </summary>
    private static PBMessage.DB_MailDataReturn Read(PBMessage.DB_MailDataReturn instance, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
        // the loop. For example, the bytes 08 05 (field 1, varint 5) give one pass with num = 1,
        // then num = 0 stops the loop.
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    // The object is created only once a field actually arrives. NoteObject
                    // registers it with the reader straight after creation, so any reference
                    // tracking the reader does sees it before its children are read.
                    if (instance == null) {
                        DB_MailDataReturn dBMailDataReturn = (instance = new PBMessage.DB_MailDataReturn());
                        ProtoReader.NoteObject(dBMailDataReturn, source);
                    }
                    // Unknown field numbers are not dropped. The reader stores their raw bytes on
                    // the instance, so a later Write on the same object can emit them again
                    // unchanged.
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_MailDataReturn dBMailDataReturn2 = (instance = new PBMessage.DB_MailDataReturn());
                        ProtoReader.NoteObject(dBMailDataReturn2, source);
                    }
                    // A value read later for the same field number replaces an earlier one, so the
                    // last occurrence wins.
                    num2 = source.ReadInt32();
                    instance.m_roleId = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_MailDataReturn dBMailDataReturn3 = (instance = new PBMessage.DB_MailDataReturn());
                        ProtoReader.NoteObject(dBMailDataReturn3, source);
                    }
                    {
                        // Elements are added to the list the instance already holds. That means a
                        // repeated field split into separate runs, or a Read into an existing
                        // object, extends the list rather than replacing it.
                        List<DB_MailData> list = instance.m_mailData;
                        if (list == null) {
                            list = new List<DB_MailData>();
                        }
                        // The current field number is saved so that the do/while can tell whether
                        // the next header continues the same repeated run.
                        num2 = source.FieldNumber;
                        // Each element of a repeated message field has its own header and length
                        // prefix. TryReadFieldHeader consumes the next header only when it carries
                        // the same number. With fields 2, 2, 1 the loop reads two items, and field
                        // 1 is left for the outer switch.
                        do {
                            List<DB_MailData> items = list;
                            // StartSubItem limits the reader to this element's length prefix. The
                            // nested Read therefore sees a 0 header at the element's end, and
                            // EndSubItem checks that the whole element was consumed before the run
                            // continues.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // The null cast picks the DB_MailData overload, and passing null makes
                            // that Read build a fresh element for each entry.
                            DB_MailData item = Read((DB_MailData)null, source);
                            ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    break;
            }
        }
        // An empty message with no fields at all still yields an object, so callers never get null
        // back from this method.
        if (instance == null) {
            DB_MailDataReturn dBMailDataReturn4 = (instance = new PBMessage.DB_MailDataReturn());
            ProtoReader.NoteObject(dBMailDataReturn4, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_OfflineMail into the current message. Fields with a zero or empty value are
    /// left out entirely, and the mail list is written element by element as nested messages.
    /// </summary>
    private static void Write(PBMessage.DB_OfflineMail instance, ProtoWriter dest) {
        // Only the exact type is accepted. A derived instance stops with an exception instead of
        // being written with this type's field layout, which could silently lose its extra data.
        if (instance.GetType() != typeof(PBMessage.DB_OfflineMail)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_OfflineMail), instance.GetType());
        }
        int num = instance.m_roleid;
        // A zero role id emits no bytes. The reader then never touches m_roleid, so after a round
        // trip it keeps whatever value the constructor gave it.
        if (num != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string text = instance.m_rolename;
        // Both null and empty strings are skipped. When field 2 is written, its header byte is
        // 0x12, that is (2 << 3) | 2 for a length-delimited value.
        if (text != null && text != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        List<DB_MailData> list = instance.m_maildata;
        // A null list writes nothing. Each element gets its own field 3 header (byte 0x1A) rather
        // than one packed block, which matches the per-element loop in the Read methods.
        if (list != null) {
            List<DB_MailData>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext()) {
                DB_MailData current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the nested Write has finished. The three calls must stay paired and in this
                // order.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data is appended after the known fields, so unknown fields captured by Read
        // come back out following fields 1 to 3.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_OfflineMail. It follows the same pattern as the other Read methods: field 1 is
    /// an int role id, field 2 is a string name and field 3 is repeated DB_MailData. Anything else
    /// becomes extension data.
    /// </summary>
    private static PBMessage.DB_OfflineMail Read(PBMessage.DB_OfflineMail instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_OfflineMail dBOfflineMail = (instance = new PBMessage.DB_OfflineMail());
                        ProtoReader.NoteObject(dBOfflineMail, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_OfflineMail dBOfflineMail2 = (instance = new PBMessage.DB_OfflineMail());
                        ProtoReader.NoteObject(dBOfflineMail2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_roleid = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_OfflineMail dBOfflineMail3 = (instance = new PBMessage.DB_OfflineMail());
                        ProtoReader.NoteObject(dBOfflineMail3, source);
                    }
                    {
                        // The name is assigned only when the reader returns a non-null string. An
                        // empty string on the wire does overwrite an existing name with "".
                        string text = source.ReadString();
                        if (text != null) {
                            instance.m_rolename = text;
                        }
                    }
                    break;
                case 3:
                    if (instance == null) {
                        DB_OfflineMail dBOfflineMail4 = (instance = new PBMessage.DB_OfflineMail());
                        ProtoReader.NoteObject(dBOfflineMail4, source);
                    }
                    {
                        // As in the other repeated fields, new elements are appended after any the
                        // instance already holds.
                        List<DB_MailData> list = instance.m_maildata;
                        if (list == null) {
                            list = new List<DB_MailData>();
                        }
                        num2 = source.FieldNumber;
                        do {
                            List<DB_MailData> items = list;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            DB_MailData item = Read((DB_MailData)null, source);
                            ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    break;
            }
        }
        if (instance == null) {
            DB_OfflineMail dBOfflineMail5 = (instance = new PBMessage.DB_OfflineMail());
            ProtoReader.NoteObject(dBOfflineMail5, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_StatueReturn. Unlike DB_OfflineMail, all three int fields are always written,
    /// even when they are 0. A zero m_time therefore still costs two bytes, 10 00, on the wire.
    /// </summary>
    private static void Write(PBMessage.DB_StatueReturn instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_StatueReturn)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_StatueReturn), instance.GetType());
        }
        int num = instance.m_roleid;
        // Writing the field with no zero check means the reader always sets m_roleid explicitly,
        // rather than leaving the constructor's value in place.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num2 = instance.m_time;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        int num3 = instance.m_id;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_StatueReturn from three varint fields: role id, time and id. Any other field is
    /// kept as extension data, and a message with no fields still returns a new object.
    /// </summary>
    private static PBMessage.DB_StatueReturn Read(PBMessage.DB_StatueReturn instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_StatueReturn dBStatueReturn = (instance = new PBMessage.DB_StatueReturn());
                        ProtoReader.NoteObject(dBStatueReturn, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_StatueReturn dBStatueReturn2 = (instance = new PBMessage.DB_StatueReturn());
                        ProtoReader.NoteObject(dBStatueReturn2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_roleid = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_StatueReturn dBStatueReturn3 = (instance = new PBMessage.DB_StatueReturn());
                        ProtoReader.NoteObject(dBStatueReturn3, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_time = num2;
                    break;
                case 3:
                    if (instance == null) {
                        DB_StatueReturn dBStatueReturn4 = (instance = new PBMessage.DB_StatueReturn());
                        ProtoReader.NoteObject(dBStatueReturn4, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_id = num2;
                    break;
            }
        }
        if (instance == null) {
            DB_StatueReturn dBStatueReturn5 = (instance = new PBMessage.DB_StatueReturn());
            ProtoReader.NoteObject(dBStatueReturn5, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_Wonderful, which has a single varint field holding the role id. That field is
    /// always written, so even a zero id produces the bytes 08 00, followed by any extension data.
    /// </summary>
    private static void Write(PBMessage.DB_Wonderful instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_Wonderful)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_Wonderful), instance.GetType());
        }
        int num = instance.m_roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_Wonderful. Only field 1 is known, so every other number goes to extension data.
    /// </summary>
    private static PBMessage.DB_Wonderful Read(PBMessage.DB_Wonderful instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        DB_Wonderful dBWonderful = (instance = new PBMessage.DB_Wonderful());
                        ProtoReader.NoteObject(dBWonderful, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_Wonderful dBWonderful2 = (instance = new PBMessage.DB_Wonderful());
                        ProtoReader.NoteObject(dBWonderful2, source);
                    }
                    {
                        // ReadInt32 also accepts the 10-byte varint form that negative ints take
                        // on the wire, so negative role ids round-trip.
                        int num2 = source.ReadInt32();
                        instance.m_roleId = num2;
                        break;
                    }
            }
        }
        if (instance == null) {
            DB_Wonderful dBWonderful3 = (instance = new PBMessage.DB_Wonderful());
            ProtoReader.NoteObject(dBWonderful3, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_WonderfulHero. The role id is always written, while fields 2 to 5 are omitted
    /// when zero, so a hero with only a role id set encodes as just the field 1 pair.
    /// </summary>
    private static void Write(PBMessage.DB_WonderfulHero instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_WonderfulHero)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_WonderfulHero), instance.GetType());
        }
        int num = instance.m_roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num2 = instance.m_projectid;
        // With m_projectid equal to 0, no bytes are written for field 2, and reading the result
        // back leaves that field untouched.
        if (num2 != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.m_cangear;
        if (num3 != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.m_achievegear;
        if (num4 != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        // m_gmid is a long and is written as a 64-bit varint under field 5, header byte 0x28.
        // Values above int range must stay on this path rather than go through WriteInt32.
        long num5 = instance.m_gmid;
        if (num5 != 0L) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num5, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_WonderfulHero, with four int fields and a long under field 5. Absent optional
    /// fields are not set, so they keep the constructor's values.
    /// </summary>
    private static PBMessage.DB_WonderfulHero Read(PBMessage.DB_WonderfulHero instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero2 = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_roleid = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero3 = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero3, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_projectid = num2;
                    break;
                case 3:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero4 = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero4, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_cangear = num2;
                    break;
                case 4:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero5 = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero5, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_achievegear = num2;
                    break;
                case 5:
                    if (instance == null) {
                        DB_WonderfulHero dBWonderfulHero6 = (instance = new PBMessage.DB_WonderfulHero());
                        ProtoReader.NoteObject(dBWonderfulHero6, source);
                    }
                    {
                        // ReadInt64 is required here to match the 64-bit write. It decodes the
                        // full varint into the long field without truncating it.
                        long num3 = source.ReadInt64();
                        instance.m_gmid = num3;
                        break;
                    }
            }
        }
        if (instance == null) {
            DB_WonderfulHero dBWonderfulHero7 = (instance = new PBMessage.DB_WonderfulHero());
            ProtoReader.NoteObject(dBWonderfulHero7, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_WonderfulReturn: the role id always goes under field 1, followed by one nested
    /// DB_Wonderfuls message per list entry under field 2.
    /// </summary>
    private static void Write(PBMessage.DB_WonderfulReturn instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_WonderfulReturn)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_WonderfulReturn), instance.GetType());
        }
        int num = instance.m_roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // A null or empty list produces no field 2 bytes at all, so on the wire the two cases look
        // the same.
        List<DB_Wonderfuls> list = instance.datas;
        if (list != null) {
            List<DB_Wonderfuls>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext()) {
                DB_Wonderfuls current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_WonderfulReturn. Each run of field 2 headers is read as consecutive nested
    /// DB_Wonderfuls items appended to the instance's list.
    /// </summary>
    private static PBMessage.DB_WonderfulReturn Read(PBMessage.DB_WonderfulReturn instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_WonderfulReturn dBWonderfulReturn = (instance = new PBMessage.DB_WonderfulReturn());
                        ProtoReader.NoteObject(dBWonderfulReturn, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_WonderfulReturn dBWonderfulReturn2 = (instance = new PBMessage.DB_WonderfulReturn());
                        ProtoReader.NoteObject(dBWonderfulReturn2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_roleId = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_WonderfulReturn dBWonderfulReturn3 = (instance = new PBMessage.DB_WonderfulReturn());
                        ProtoReader.NoteObject(dBWonderfulReturn3, source);
                    }
                    {
                        List<DB_Wonderfuls> list = instance.datas;
                        if (list == null) {
                            list = new List<DB_Wonderfuls>();
                        }
                        num2 = source.FieldNumber;
                        do {
                            List<DB_Wonderfuls> items = list;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each nested item is read into a fresh object inside its own
                            // length-limited sub-item, so a fault inside one item cannot consume
                            // bytes that belong to the next.
                            DB_Wonderfuls item = Read((DB_Wonderfuls)null, source);
                            ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    break;
            }
        }
        if (instance == null) {
            DB_WonderfulReturn dBWonderfulReturn4 = (instance = new PBMessage.DB_WonderfulReturn());
            ProtoReader.NoteObject(dBWonderfulReturn4, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_Wonderfuls, which is used as a nested list element. All four fields are written
    /// unconditionally, including the 64-bit m_gmid under field 4.
    /// </summary>
    private static void Write(PBMessage.DB_Wonderfuls instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_Wonderfuls)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_Wonderfuls), instance.GetType());
        }
        int num = instance.m_WonderfulId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num2 = instance.m_state;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        int num3 = instance.m_time;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        // m_gmid goes through WriteInt64. A value of 0 still writes the two bytes 20 00, because
        // this method has no zero check.
        long num4 = instance.m_gmid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(num4, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_Wonderfuls: three int fields and a long under field 4. It is called with null
    /// from the list reader, so each call creates and registers its own object.
    /// </summary>
    private static PBMessage.DB_Wonderfuls Read(PBMessage.DB_Wonderfuls instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_Wonderfuls dBWonderfuls = (instance = new PBMessage.DB_Wonderfuls());
                        ProtoReader.NoteObject(dBWonderfuls, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_Wonderfuls dBWonderfuls2 = (instance = new PBMessage.DB_Wonderfuls());
                        ProtoReader.NoteObject(dBWonderfuls2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_WonderfulId = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_Wonderfuls dBWonderfuls3 = (instance = new PBMessage.DB_Wonderfuls());
                        ProtoReader.NoteObject(dBWonderfuls3, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_state = num2;
                    break;
                case 3:
                    if (instance == null) {
                        DB_Wonderfuls dBWonderfuls4 = (instance = new PBMessage.DB_Wonderfuls());
                        ProtoReader.NoteObject(dBWonderfuls4, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_time = num2;
                    break;
                case 4:
                    if (instance == null) {
                        DB_Wonderfuls dBWonderfuls5 = (instance = new PBMessage.DB_Wonderfuls());
                        ProtoReader.NoteObject(dBWonderfuls5, source);
                    }
                    {
                        long num3 = source.ReadInt64();
                        instance.m_gmid = num3;
                        break;
                    }
            }
        }
        if (instance == null) {
            DB_Wonderfuls dBWonderfuls6 = (instance = new PBMessage.DB_Wonderfuls());
            ProtoReader.NoteObject(dBWonderfuls6, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a DB_WonderfulSign. The role id is always written, while current sign, sign state,
    /// month and the long m_gmid are written only when non-zero.
    /// </summary>
    private static void Write(PBMessage.DB_WonderfulSign instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.DB_WonderfulSign)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.DB_WonderfulSign), instance.GetType());
        }
        int num = instance.m_roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num2 = instance.m_currentsign;
        if (num2 != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = instance.m_signstate;
        if (num3 != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
        int num4 = instance.m_month;
        if (num4 != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }
        long num5 = instance.m_gmid;
        if (num5 != 0L) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(num5, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a DB_WonderfulSign. Fields can arrive in any order, and optional fields missing from
    /// the wire leave the object's existing values in place.
    /// </summary>
    private static PBMessage.DB_WonderfulSign Read(PBMessage.DB_WonderfulSign instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign2 = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign2, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_roleid = num2;
                    break;
                case 2:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign3 = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign3, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_currentsign = num2;
                    break;
                case 3:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign4 = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign4, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_signstate = num2;
                    break;
                case 4:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign5 = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign5, source);
                    }
                    num2 = source.ReadInt32();
                    instance.m_month = num2;
                    break;
                case 5:
                    if (instance == null) {
                        DB_WonderfulSign dBWonderfulSign6 = (instance = new PBMessage.DB_WonderfulSign());
                        ProtoReader.NoteObject(dBWonderfulSign6, source);
                    }
                    {
                        long num3 = source.ReadInt64();
                        instance.m_gmid = num3;
                        break;
                    }
            }
        }
        if (instance == null) {
            DB_WonderfulSign dBWonderfulSign7 = (instance = new PBMessage.DB_WonderfulSign());
            ProtoReader.NoteObject(dBWonderfulSign7, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a GM_3v3BattleResult. All repeated field 1 entries come first, then field 2
    /// (winteamtype) is always written, so a result with an empty list still encodes as at least 10
    /// xx.
    /// </summary>
    private static void Write(PBMessage.GM_3v3BattleResult instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.GM_3v3BattleResult)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_3v3BattleResult), instance.GetType());
        }
        List<GM_3v3ResultSingle> list = instance.resultsingle;
        if (list != null) {
            List<GM_3v3ResultSingle>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext()) {
                GM_3v3ResultSingle current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // winteamtype is written even when it is 0. Readers therefore always receive an explicit
        // team value.
        int num = instance.winteamtype;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GM_3v3BattleResult. A run of field 1 headers is read as nested GM_3v3ResultSingle
    /// items, and field 2 sets the winning team type.
    /// </summary>
    private static PBMessage.GM_3v3BattleResult Read(PBMessage.GM_3v3BattleResult instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            int num2;
            switch (num) {
                default:
                    if (instance == null) {
                        GM_3v3BattleResult gM_3v3BattleResult = (instance = new PBMessage.GM_3v3BattleResult());
                        ProtoReader.NoteObject(gM_3v3BattleResult, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        GM_3v3BattleResult gM_3v3BattleResult2 = (instance = new PBMessage.GM_3v3BattleResult());
                        ProtoReader.NoteObject(gM_3v3BattleResult2, source);
                    }
                    {
                        List<GM_3v3ResultSingle> list = instance.resultsingle;
                        if (list == null) {
                            list = new List<GM_3v3ResultSingle>();
                        }
                        // The saved field number drives the same continue-while-matching loop as
                        // the other lists. If a field 2 header appears mid-run, the loop stops
                        // there and the outer switch takes it next.
                        num2 = source.FieldNumber;
                        do {
                            List<GM_3v3ResultSingle> items = list;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            GM_3v3ResultSingle item = Read((GM_3v3ResultSingle)null, source);
                            ProtoReader.EndSubItem(token, source);
                            items.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                        // The break sits inside the block, after the do/while, so it leaves the
                        // switch only once the whole run of field 1 items has been consumed.
                        break;
                    }
                case 2:
                    if (instance == null) {
                        GM_3v3BattleResult gM_3v3BattleResult3 = (instance = new PBMessage.GM_3v3BattleResult());
                        ProtoReader.NoteObject(gM_3v3BattleResult3, source);
                    }
                    // A second field 2 in the same message overwrites the first, so the last value
                    // read wins.
                    num2 = source.ReadInt32();
                    instance.winteamtype = num2;
                    break;
            }
        }
        if (instance == null) {
            GM_3v3BattleResult gM_3v3BattleResult4 = (instance = new PBMessage.GM_3v3BattleResult());
            ProtoReader.NoteObject(gM_3v3BattleResult4, source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a GM_3V3PlayerJoin, whose only known field is a single nested GM_SinglePlayer under
    /// field 1. A null player writes no field 1 bytes, and the extension data then follows.
    /// </summary>
    private static void Write(PBMessage.GM_3V3PlayerJoin instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(PBMessage.GM_3V3PlayerJoin)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_3V3PlayerJoin), instance.GetType());
        }
        PBMessage.GM_SinglePlayer gM_SinglePlayer = instance.GM_SinglePlayer;
        // Unlike lists, this single nested message is written once, inside one length-prefixed
        // sub-item with header byte 0x0A.
        if (gM_SinglePlayer != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gM_SinglePlayer, dest);
            Write(gM_SinglePlayer, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GM_3V3PlayerJoin. Field 1 is read as a nested GM_SinglePlayer, and any other field
    /// number becomes extension data.
    /// </summary>
    private static PBMessage.GM_3V3PlayerJoin Read(PBMessage.GM_3V3PlayerJoin instance, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (instance == null) {
                        GM_3V3PlayerJoin gM_3V3PlayerJoin = (instance = new PBMessage.GM_3V3PlayerJoin());
                        ProtoReader.NoteObject(gM_3V3PlayerJoin, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    if (instance == null) {
                        GM_3V3PlayerJoin gM_3V3PlayerJoin2 = (instance = new PBMessage.GM_3V3PlayerJoin());
                        ProtoReader.NoteObject(gM_3V3PlayerJoin2, source);
                    }
                    {
                        // The player already on the instance is passed in rather than null. A
                        // second field 1 occurrence therefore merges into the same object,
                        // following protobuf's merge rule for repeated singular messages.
                        PBMessage.GM_SinglePlayer gM_SinglePlayer = instance.GM_SinglePlayer;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        PBMessage.GM_SinglePlayer gM_SinglePlayer2 = Read(gM_SinglePlayer, source);
                        ProtoReader.EndSubItem(token, source);
                        PBMessage.GM_SinglePlayer gM_SinglePlayer3 = gM_SinglePlayer2;
                        // The result replaces the field only when it is non-null. When an existing
                        // player was passed in, the same object comes back and is stored again.
                        if (gM_SinglePlayer3 != null) {
                            instance.GM_SinglePlayer = gM_SinglePlayer3;
                        }
                        break;
                    }
            }
        }
        // Guarantees a non-null return even for a zero-length sub-item, matching every other Read
        // in this class.
        if (instance == null) {
            GM_3V3PlayerJoin gM_3V3PlayerJoin3 = (instance = new PBMessage.GM_3V3PlayerJoin());
            ProtoReader.NoteObject(gM_3V3PlayerJoin3, source);
        }
        return instance;
    }
}
