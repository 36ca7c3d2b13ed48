public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Writes a GM_CreatePayment as numbered protobuf fields in ascending order, 1 through 10, then
    /// re-emits any unknown fields kept from an earlier read. Three rules apply here. platform and
    /// appid go out even when 0. The other ints and gold are dropped when 0. Strings are dropped
    /// when null, and session also when empty. A dropped field is absent on the wire, so the
    /// matching Read leaves that member at whatever value the target object already holds.
    /// </summary>
    private static void Write(PBMessage.GM_CreatePayment message, ProtoBuf.ProtoWriter writer) {

        // The check compares exact runtime types, so an instance of a class derived from
        // GM_CreatePayment is rejected through ThrowUnexpectedSubtype instead of being written
        // with only the base members. A null message fails here too, because GetType is called on
        // it before any field is written.
        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_CreatePayment)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreatePayment), ((object)message).GetType()); }
        {
            // orderid is skipped only when null. An empty string is still written, as header 0x0A
            // followed by length 0.
            string value = message.orderid;
            if (value != null) {
                // A field header packs number and wire type as (field << 3) | type. For field 1
                // with the length-delimited String type that is (1 << 3) | 2 = 10, one byte 0x0A,
                // followed by the UTF-8 byte length and the bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = message.platform;
            // platform has no zero check, so a 0 value still costs two bytes: header (2 << 3) | 0
            // = 0x10 and the varint 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 with Variant sign-extends a negative value to 64 bits, so -1 takes ten
            // bytes while 0 through 127 take one.
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            string value = message.channel;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // appid is also written when 0, the same as platform.
            int value = message.appid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.roleid;
            // Zero counts as unset from here on. A roleid of 0 writes nothing, and the reader then
            // keeps whatever roleid its target already holds, which for a freshly created message
            // is whatever a new GM_CreatePayment starts with.
            if (value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = message.serverid;
            if (value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = message.accountid;
            if (value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // gold is unsigned, so WriteUInt32 emits a plain varint with no sign extension. Values
            // up to 4294967295 take at most five bytes.
            uint value = message.gold;
            if (value != 0U) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            int value = message.productid;
            if (value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = message.session;
            // session is the only string here that is also skipped when empty. Both "" and null
            // leave field 10 off the wire, and in both cases the reader keeps the target's
            // existing session.
            if (value != null && !(value == "")) {
                // The header (10 << 3) | 2 = 82 is still a single byte, because it is below 128.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Appends the raw bytes of fields that Read stored through AppendExtensionData in its
        // default branch, so unrecognised fields survive a read-then-write round trip. They come
        // after the known fields, whatever their numbers.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Fills a GM_CreatePayment from the reader's current message body. If message is null, a new
    /// instance is built. If it is not null, fields found on the wire overwrite its members and
    /// absent fields leave them unchanged. Fields may arrive in any order. A scalar field that
    /// appears twice is simply assigned twice, so the last value wins.
    /// </summary>
    private static PBMessage.GM_CreatePayment Read(PBMessage.GM_CreatePayment message, ProtoBuf.ProtoReader reader) {
        // ReadFieldHeader returns 0 when the message or the enclosing sub-item ends, which stops
        // the loop. Each positive value is a field number routed by the switch.
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            // The object is created on the first field and registered with NoteObject before any
            // member is set. The same guard repeats in every case because any field number may
            // come first.
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                string value = reader.ReadString();
                // The null test means reading never sets orderid to null.
                if (value != null) { message.orderid = value; }
            }
            // continue returns to ReadFieldHeader for the next field. No case leaves the loop, so
            // only the 0 return ends reading.
            continue;
        case 2:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                // platform is assigned directly, so a value read from the wire always replaces the
                // current one.
                message.platform = value;
            }
            continue;
        case 3:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                string value = reader.ReadString();
                if (value != null) { message.channel = value; }
            }
            continue;
        case 4:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.appid = value;
            }
            continue;
        case 5:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                // Write above never sends a roleid of 0, but a 0 read from the wire is still
                // assigned like any other value.
                message.roleid = value;
            }
            continue;
        case 6:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.serverid = value;
            }
            continue;
        case 7:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.accountid = value;
            }
            continue;
        case 8:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                // ReadUInt32 matches the writer's WriteUInt32, so any gold value written above
                // reads back exactly.
                uint value = reader.ReadUInt32();
                message.gold = value;
            }
            continue;
        case 9:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.productid = value;
            }
            continue;
        case 10:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            {
                string value = reader.ReadString();
                // As with orderid, a null result leaves session untouched. Combined with the
                // writer skipping empty strings, this means an empty session is never carried
                // across.
                if (value != null) { message.session = value; }
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
            // Any field number without its own case, for example 11, is kept rather than dropped.
            // Its raw bytes are attached to the message so that Write can emit them again.
            reader.AppendExtensionData(message);
            continue;
        }
        // This is reached with message still null only when the body had no fields. An empty input
        // still yields a new, registered GM_CreatePayment, so Read never returns null.
        if (message == null) { PBMessage.GM_CreatePayment val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreatePayment()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// All three unsigned fields are written unconditionally, so an encoded team request is at
    /// least six bytes: three one-byte headers and three one-byte varints, even when every value is
    /// 0.
    /// </summary>
    private static void Write(PBMessage.GM_CreateTeam message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_CreateTeam)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreateTeam), ((object)message).GetType()); }
        {
            uint value = message.fbtypeid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        {
            uint value = message.hardlevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        {
            uint value = message.chapterid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same pattern as the payment reader: create on first field, assign by number, keep unknown
    /// fields, and never return null. Every field here is read as an unsigned varint to match the
    /// writer.
    /// </summary>
    private static PBMessage.GM_CreateTeam Read(PBMessage.GM_CreateTeam message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_CreateTeam val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeam()), reader); message = val; }
            {
                uint value = reader.ReadUInt32();
                message.fbtypeid = value;
            }
            continue;
        case 2:
            if (message == null) { PBMessage.GM_CreateTeam val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeam()), reader); message = val; }
            {
                uint value = reader.ReadUInt32();
                message.hardlevel = value;
            }
            continue;
        case 3:
            if (message == null) { PBMessage.GM_CreateTeam val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeam()), reader); message = val; }
            {
                uint value = reader.ReadUInt32();
                message.chapterid = value;
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_CreateTeam val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeam()), reader); message = val; }
            reader.AppendExtensionData(message);
            continue;
        }
        if (message == null) { PBMessage.GM_CreateTeam val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeam()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// The single result field is always written. A result of 0 encodes as the two bytes 0x08 0x00,
    /// followed by any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_CreateTeamResult message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_CreateTeamResult)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreateTeamResult), ((object)message).GetType()); }
        {
            uint value = message.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// For example, the bytes 0x08 0x05 route tag 1 to case 1 and set result to 5. The next
    /// ReadFieldHeader then returns 0 and the loop ends.
    /// </summary>
    private static PBMessage.GM_CreateTeamResult Read(PBMessage.GM_CreateTeamResult message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_CreateTeamResult val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeamResult()), reader); message = val; }
            {
                uint value = reader.ReadUInt32();
                message.result = value;
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_CreateTeamResult val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeamResult()), reader); message = val; }
            reader.AppendExtensionData(message);
            continue;
        }
        // Like the other readers, an empty body produces a default instance rather than null.
        if (message == null) { PBMessage.GM_CreateTeamResult val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_CreateTeamResult()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// Writes the four id and type fields, the repeated damageInfo entries, and then fbid. The
    /// output order follows field numbers, so every damage entry precedes fbid on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_Damage message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_Damage)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Damage), ((object)message).GetType()); }
        {
            int value = message.damagerId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.damagerType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.attackerId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.attackerType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            System.Collections.Generic.List<PBMessage.GM_DamageInfo> value = message.damageInfo;
            // A null list and an empty list produce the same output, with no field 5 at all, so
            // the reader cannot tell the two apart.
            if (value != null) {
                System.Collections.Generic.List<PBMessage.GM_DamageInfo> list = value;
                for (int index = 0; index < list.Count; index++) {
                    PBMessage.GM_DamageInfo item = list[index];
                    // The list is written unpacked: each element gets its own field-5 header.
                    // Three elements produce three separate length-prefixed entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can place
                    // the element's byte length before its content. The token must go to the
                    // matching EndSubItem, and sub-items must close in the reverse order they were
                    // opened.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // The call resolves by static type to the GM_DamageInfo overload below, which
                    // writes the element's fields and its own extension data inside this sub-item.
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            // fbid is written even when 0, after all damage entries.
            uint value = message.fbid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a GM_Damage. Case 5 collects GM_DamageInfo elements from nested length-delimited
    /// sub-items. The other cases assign scalars the same way as in the readers above.
    /// </summary>
    private static PBMessage.GM_Damage Read(PBMessage.GM_Damage message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.damagerId = value;
            }
            continue;
        case 2:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.damagerType = value;
            }
            continue;
        case 3:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.attackerId = value;
            }
            continue;
        case 4:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.attackerType = value;
            }
            continue;
        case 5:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                // Elements are added to the list the message already holds, so reading into a
                // message whose damageInfo has entries extends that list instead of replacing it.
                System.Collections.Generic.List<PBMessage.GM_DamageInfo> list = message.damageInfo;
                if (list == null) { list = new System.Collections.Generic.List<PBMessage.GM_DamageInfo>(); }
                // The field number is saved so that TryReadFieldHeader keeps consuming elements
                // only while the next header repeats this same number, here 5.
                int fieldNumber = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<PBMessage.GM_DamageInfo> items = list;
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read then sees ReadFieldHeader return 0 at the
                        // element's end instead of running on into the next GM_Damage field.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh GM_DamageInfo for each
                        // element. An element with no fields still yields a default instance, not
                        // null.
                        PBMessage.GM_DamageInfo item = Read((PBMessage.GM_DamageInfo)null, reader);
                        // EndSubItem restores the outer reading limit. It must receive the token
                        // from the matching StartSubItem call.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    }
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            // If field 5 reappears later, after some other field, the switch lands in this case
            // again and appends to the list the message holds.
            continue;
        case 6:
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            {
                uint value = reader.ReadUInt32();
                message.fbid = value;
            }
            continue;
        default:
            // Unknown fields inside GM_Damage itself are kept here. Unknown fields inside an
            // element are kept on that element by its own reader.
            if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
            reader.AppendExtensionData(message);
            continue;
        }
        // An empty GM_Damage body still returns a new instance.
        if (message == null) { PBMessage.GM_Damage val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_Damage()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// Writes one damage entry. The numbers jump from 4 to 6, so field 5 is never produced here.
    /// Every member except nowtime and realhurt is written even when it is 0 or false.
    /// </summary>
    private static void Write(PBMessage.GM_DamageInfo message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_DamageInfo)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DamageInfo), ((object)message).GetType()); }
        {
            int value = message.damage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.damageMotion;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            float value = message.vecX;
            // Fixed32 stores the float as exactly four bytes of its IEEE 754 bit pattern, so vecX
            // always costs five bytes with its header, whatever its value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = message.vecZ;
            // vecZ uses the same four-byte form under field 4.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            int value = message.skillID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            bool value = message.isBackAttack;
            // Booleans go out as a varint 0 or 1. false is still written, so each of the eight
            // flags costs two bytes on every entry.
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isMultiAttack;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isDounter;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isphyattack;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isSuperBody;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isDodge;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isBlock;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = message.isCritical;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            int value = message.nowtime;
            // nowtime and realhurt are the only members of this type dropped when 0. An absent
            // field 15 or 16 on read leaves the target's value as it was.
            if (value != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = message.realhurt;
            if (value != 0) {
                // Field numbers from 16 up need a two-byte header: (16 << 3) | 0 = 128, written as
                // the varint 0x80 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data goes inside the element's sub-item, so it stays attached to that entry
        // rather than to the enclosing GM_Damage.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Called with null for each element of a GM_Damage list, inside a sub-item, and stops when
    /// that sub-item's bytes run out. There is no case 5, so a field 5 read here falls to the
    /// default branch and is kept as extension data.
    /// </summary>
    private static PBMessage.GM_DamageInfo Read(PBMessage.GM_DamageInfo message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.damage = value;
            }
            continue;
        case 2:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.damageMotion = value;
            }
            continue;
        case 3:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                // ReadSingle expects the four-byte Fixed32 form that the writer uses for fields 3
                // and 4.
                float value = reader.ReadSingle();
                message.vecX = value;
            }
            continue;
        case 4:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                float value = reader.ReadSingle();
                message.vecZ = value;
            }
            continue;
        case 6:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.skillID = value;
            }
            continue;
        case 7:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                // The writer emits 0 for false and 1 for true, and the value is read back with
                // ReadBoolean.
                bool value = reader.ReadBoolean();
                message.isBackAttack = value;
            }
            continue;
        case 8:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isMultiAttack = value;
            }
            continue;
        case 9:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isDounter = value;
            }
            continue;
        case 10:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isphyattack = value;
            }
            continue;
        case 11:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isSuperBody = value;
            }
            continue;
        case 12:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isDodge = value;
            }
            continue;
        case 13:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isBlock = value;
            }
            continue;
        case 14:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                bool value = reader.ReadBoolean();
                message.isCritical = value;
            }
            continue;
        case 15:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                // A nowtime of 0 is never written by the writer above, but if one arrives on the
                // wire it is assigned here.
                message.nowtime = value;
            }
            continue;
        case 16:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.realhurt = value;
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
            // This branch also catches field 5, which this type has no member for.
            reader.AppendExtensionData(message);
            continue;
        }
        // An element sub-item with zero bytes still produces a GM_DamageInfo, so a list built by
        // the GM_Damage reader gets an entry for each element on the wire.
        if (message == null) { PBMessage.GM_DamageInfo val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DamageInfo()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// The single exp field is always written. A negative exp takes ten bytes because of the
    /// sign-extended varint.
    /// </summary>
    private static void Write(PBMessage.GM_DanceExp message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_DanceExp)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DanceExp), ((object)message).GetType()); }
        {
            int value = message.exp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads exp by field 1. Every other field number is kept as extension data, and an empty body
    /// gives a default instance.
    /// </summary>
    private static PBMessage.GM_DanceExp Read(PBMessage.GM_DanceExp message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_DanceExp val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DanceExp()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.exp = value;
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_DanceExp val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DanceExp()), reader); message = val; }
            reader.AppendExtensionData(message);
            continue;
        }
        if (message == null) { PBMessage.GM_DanceExp val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DanceExp()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// Both fields are always written. For example, objectID 1001 and objectNum 3 encode as 0x08,
    /// 0xE9 0x07 (1001 split into 7-bit groups 105 and 7), 0x10, 0x03, for six bytes in total.
    /// </summary>
    private static void Write(PBMessage.GM_DayObject message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_DayObject)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DayObject), ((object)message).GetType()); }
        {
            int value = message.objectID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.objectNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field order on the wire does not matter. If field 2 arrives first, the object is created in
    /// case 2 and field 1 fills in afterwards, with the same result.
    /// </summary>
    private static PBMessage.GM_DayObject Read(PBMessage.GM_DayObject message, ProtoBuf.ProtoReader reader) {
        for (int tag;
        (tag = reader.ReadFieldHeader()) > 0; ) switch (tag) {
        case 1:
            if (message == null) { PBMessage.GM_DayObject val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DayObject()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.objectID = value;
            }
            continue;
        case 2:
            if (message == null) { PBMessage.GM_DayObject val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DayObject()), reader); message = val; }
            {
                int value = reader.ReadInt32();
                message.objectNum = value;
            }
            continue;
        default:
            if (message == null) { PBMessage.GM_DayObject val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DayObject()), reader); message = val; }
            reader.AppendExtensionData(message);
            continue;
        }
        if (message == null) { PBMessage.GM_DayObject val; ProtoBuf.ProtoReader.NoteObject((object)(val = new PBMessage.GM_DayObject()), reader); message = val; }
        return message;
    }


    /// <summary>
    /// Both int fields are written even when 0, so a count of 0 still appears on the wire as header
    /// 0x10 and varint 0x00.
    /// </summary>
    private static void Write(PBMessage.GM_DebrisExchItem message, ProtoBuf.ProtoWriter writer) {

        if ((object)((object)message).GetType() != (object)typeof(PBMessage.GM_DebrisExchItem)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DebrisExchItem), ((object)message).GetType()); }
        {
            int value = message.blesstype;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = message.debrisnum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        // Any unknown fields previously captured on this message follow the two known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
