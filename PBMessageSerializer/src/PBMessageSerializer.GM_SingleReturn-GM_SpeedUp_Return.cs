/*
 * Converts a set of game message types (GM_SingleReturn through GM_SpeedUp_Return) to and from the
 * protobuf wire format, as part of a partial TypeModel. Each message gets a Write overload that
 * emits its fields in field-number order, and usually a Read overload that loops over field
 * headers and fills an instance. Nested messages and lists of messages call the matching overload
 * for the element type inside a StartSubItem/EndSubItem pair, so one message's Write or Read
 * drives the whole object graph. Unknown fields caught by each Read's default branch are carried
 * on the object and written back by AppendExtensionData in the matching Write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using global::System;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a GM_SingleReturn from the current field position until ReadFieldHeader returns 0,
    /// either at the end of the stream or at the end of an enclosing sub-item. A non-null obj has
    /// fields merged into it; a null obj is created lazily on the first field, or at the end if
    /// there are none.
    /// </summary>
    private static global::PBMessage.GM_SingleReturn Read(global::PBMessage.GM_SingleReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // A header of 0 means there are no more fields in the current scope, so this loop is what
        // stops a nested Read at its parent's length boundary.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Each case creates the instance on demand and registers it with the reader
                    // through NoteObject before any field is assigned, so an input of null never
                    // reaches a field access.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleReturn(), reader);
                    // isEmpty is read as a varint int32; a later duplicate of field 1 overwrites
                    // the earlier value, since protobuf keeps the last value for a repeated
                    // scalar.
                    obj.isEmpty = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleReturn(), reader);
                    // Elements are appended to the existing durabilitys list when there is one, so
                    // reading into a populated object adds entries rather than replacing them.
                    var subitem1 = obj.durabilitys ?? new global::System.Collections.Generic.List<global::PBMessage.GM_Durability>();
                    // The current field number is kept so the loop below can consume a run of
                    // consecutive field-2 entries in one pass.
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to this
                        // element, so the nested Read stops at the element's end instead of
                        // running into the next field.
                        var tokenR1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing a typed null chooses the GM_Durability overload and makes it
                        // build a fresh element for each entry.
                        global::PBMessage.GM_Durability item1 = Read((global::PBMessage.GM_Durability)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tokenR1, reader);
                        subitem1.Add(item1);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleReturn(), reader);
                    // Fields with no case here are kept on the object as extension data, which the
                    // Write overloads later emit again through AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        // An empty message, with no fields at all, still returns a new registered instance, so a
        // null obj input never comes back as null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleReturn(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a GM_Singles; equipId and gmid are always written, while durability is left out when
    /// it is zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_Singles obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact GM_Singles type is serialized here; an instance of a subclass is passed
        // to ThrowUnexpectedSubtype with both types instead of being written.
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_Singles)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Singles), ((object)obj).GetType());

        int num;
        long @long;
        num = obj.equipId;
        // Field 1 is written even when equipId is zero; for example equipId 0 encodes as the tag
        // byte 0x08 followed by 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        @long = obj.gmid;
        // gmid is a 64-bit varint under tag byte 0x10; a negative value takes the full ten varint
        // bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(@long, writer);
        num = obj.durability;
        // A zero durability produces no field 3 at all, so a reader sees it as absent and keeps
        // whatever value its target object already had.
        if (num != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // Appends any unknown fields kept on obj from an earlier read, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads GM_Singles fields 1 to 3 into obj, creating it on demand, with the same loop, lazy
    /// creation and extension handling as the other Read overloads.
    /// </summary>
    private static global::PBMessage.GM_Singles Read(global::PBMessage.GM_Singles obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Singles(), reader);
                    obj.equipId = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Singles(), reader);
                    // gmid is read as a 64-bit varint, matching WriteInt64 in the Write overload.
                    obj.gmid = reader.ReadInt64();
                    continue;

                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Singles(), reader);
                    obj.durability = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Singles(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Singles(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SingleTeam as two always-present varint fields: teamtype as field 1 and score as
    /// field 2.
    /// </summary>
    private static void Write(global::PBMessage.GM_SingleTeam obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check makes a subclass instance go to ThrowUnexpectedSubtype rather than
        // be written with only the base fields.
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SingleTeam)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SingleTeam), ((object)obj).GetType());

        int num;
        num = obj.teamtype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads teamtype and score back into obj; a field that is missing from the input leaves that
    /// member as it was.
    /// </summary>
    private static global::PBMessage.GM_SingleTeam Read(global::PBMessage.GM_SingleTeam obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleTeam(), reader);
                    obj.teamtype = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleTeam(), reader);
                    obj.score = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleTeam(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SingleTeam(), reader);
        return obj;
    }

    /// <summary>
    /// Writes all six GM_Skill int32 fields as varints under field numbers 1 to 6, including zero
    /// values, so every one of them is present in the output.
    /// </summary>
    private static void Write(global::PBMessage.GM_Skill obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact GM_Skill is accepted; a subclass is passed to ThrowUnexpectedSubtype.
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_Skill)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Skill), ((object)obj).GetType());

        int num;
        num = obj.skillid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.canup;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.skilltype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.needgold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.isunlock;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // Unknown fields kept from an earlier read go after field 6.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads GM_Skill fields 1 to 6; this overload is also called for each skillinfos element and
    /// for newskilldata, inside a sub-item whose limit ends this loop.
    /// </summary>
    private static global::PBMessage.GM_Skill Read(global::PBMessage.GM_Skill obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.skillid = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.level = reader.ReadInt32();
                    continue;

                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.canup = reader.ReadInt32();
                    continue;

                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.skilltype = reader.ReadInt32();
                    continue;

                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.needgold = reader.ReadInt32();
                    continue;

                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    obj.isunlock = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Skill(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SkillList: roleid and count as varints, then each skillinfos element as its own
    /// length-delimited field 3.
    /// </summary>
    private static void Write(global::PBMessage.GM_SkillList obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact GM_SkillList is accepted; a subclass is passed to ThrowUnexpectedSubtype.
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SkillList)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SkillList), ((object)obj).GetType());

        int num;
        global::System.Collections.Generic.List<global::PBMessage.GM_Skill> list;
        num = obj.roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // count is written as its own field, separately from the list, and nothing here ties it to
        // skillinfos.Count.
        num = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        list = obj.skillinfos;
        // A null list and an empty list both produce no field 3, so a reader cannot tell them
        // apart.
        if (list != null)
        {
            var tmp2 = list;
            for (int i = 0; i < tmp2.Count; i++)
            {
                global::PBMessage.GM_Skill item = tmp2[i];
                {
                    // Each element gets a separate header with the length-delimited wire type; for
                    // field 3 that is tag byte 0x1A (3 shifted left by 3, OR 2).
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the nested Write so the element is sent
                    // with its length prefix; both must be called as a pair, in this order, with
                    // the returned token.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
                    // Overload resolution sends each element to the GM_Skill Write above.
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads GM_SkillList; roleid and count are scalars, and field 3 repeats once per GM_Skill
    /// element.
    /// </summary>
    private static global::PBMessage.GM_SkillList Read(global::PBMessage.GM_SkillList obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillList(), reader);
                    obj.roleid = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillList(), reader);
                    obj.count = reader.ReadInt32();
                    continue;

                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillList(), reader);
                    // Elements go into the existing skillinfos list when there is one, so reading
                    // into a populated object adds to it.
                    var subitem1 = obj.skillinfos ?? new global::System.Collections.Generic.List<global::PBMessage.GM_Skill>();
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        // The sub-item limit makes the nested GM_Skill Read stop at the end of
                        // this element.
                        var tokenR1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PBMessage.GM_Skill item1 = Read((global::PBMessage.GM_Skill)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tokenR1, reader);
                        subitem1.Add(item1);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillList(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillList(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SkillResetResult as a single always-present varint, result as field 1.
    /// </summary>
    private static void Write(global::PBMessage.GM_SkillResetResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SkillResetResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SkillResetResult), ((object)obj).GetType());

        int num;
        num = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads result from field 1; any other field is kept as extension data.
    /// </summary>
    private static global::PBMessage.GM_SkillResetResult Read(global::PBMessage.GM_SkillResetResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillResetResult(), reader);
                    obj.result = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillResetResult(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillResetResult(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SkillUpgrade as two always-present varints: skillid as field 1 and curlv as field
    /// 2.
    /// </summary>
    private static void Write(global::PBMessage.GM_SkillUpgrade obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SkillUpgrade)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SkillUpgrade), ((object)obj).GetType());

        int num;
        num = obj.skillid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.curlv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads skillid and curlv back into obj, creating the instance when the input has no fields.
    /// </summary>
    private static global::PBMessage.GM_SkillUpgrade Read(global::PBMessage.GM_SkillUpgrade obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgrade(), reader);
                    obj.skillid = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgrade(), reader);
                    obj.curlv = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgrade(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgrade(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SkillUpgradeResult: three scalar varints, the repeated int unlockskillid, and an
    /// optional nested GM_Skill as field 5.
    /// </summary>
    private static void Write(global::PBMessage.GM_SkillUpgradeResult obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SkillUpgradeResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SkillUpgradeResult), ((object)obj).GetType());

        int num;
        global::System.Collections.Generic.List<int> list;
        global::PBMessage.GM_Skill skill;
        num = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.skillid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.skilllv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // A null unlockskillid writes nothing for field 4.
        list = obj.unlockskillid;
        if (list != null)
        {
            var tmp4 = list;
            for (int i = 0; i < tmp4.Count; i++)
            {
                int item = tmp4[i];
                {
                    // The list is written unpacked, with a header before each value; for example
                    // [5, 7] encodes as 0x20 0x05 0x20 0x07.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
        // newskilldata is written only when it is non-null, as a length-delimited field 5 (tag
        // byte 0x2A) through the GM_Skill Write.
        skill = obj.newskilldata;
        if (skill != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)skill, writer);
            Write(skill, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads GM_SkillUpgradeResult; field 4 is accepted in both packed and unpacked form, and field
    /// 5 merges into any existing newskilldata.
    /// </summary>
    private static global::PBMessage.GM_SkillUpgradeResult Read(global::PBMessage.GM_SkillUpgradeResult obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    obj.result = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    obj.skillid = reader.ReadInt32();
                    continue;

                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    obj.skilllv = reader.ReadInt32();
                    continue;

                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    // Values are appended to the existing unlockskillid list when there is one.
                    var subitem1 = obj.unlockskillid ?? new global::System.Collections.Generic.List<int>();
                    // A non-length-delimited wire type means the unpacked form that the Write
                    // overload produces: one varint per header, read in a run for as long as the
                    // next header is still field 4.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int index1 = reader.FieldNumber;
                        do subitem1.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(index1));
                    }
                    else
                    {
                        // The length-delimited branch handles the packed form, where one field-4
                        // entry holds a length followed by back-to-back varints with no headers
                        // between them.
                        var tokenP1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue keeps returning true until the packed block's length is used
                        // up, so exactly the values inside the block are read.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            subitem1.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(tokenP1, reader);
                    }
                    continue;

                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    // The existing newskilldata is passed in so the nested fields merge into it;
                    // when it is null the GM_Skill Read creates a new one.
                    global::PBMessage.GM_Skill subitem3 = obj.newskilldata;
                    var tokenR1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    subitem3 = Read(subitem3, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tokenR1, reader);
                    global::PBMessage.GM_Skill subitem2 = subitem3;
                    // The GM_Skill Read shown here always returns an instance, so the result of
                    // the merge is stored back as newskilldata.
                    if (subitem2 != null) obj.newskilldata = subitem2;
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SkillUpgradeResult(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SmithySagecraftReturn: result and GMID always, sagecrafe when non-null, and grade
    /// only when it is non-zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_SmithySagecraftReturn obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SmithySagecraftReturn)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithySagecraftReturn), ((object)obj).GetType());

        int num;
        long @long;
        global::PBMessage.GM_ExSagecraftInfo info;
        num = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        @long = obj.GMID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // GMID is written as a 64-bit varint under field 2, matching ReadInt64 in the Read
        // overload.
        global::ProtoBuf.ProtoWriter.WriteInt64(@long, writer);
        // sagecrafe is nested as a length-delimited field 3 through the GM_ExSagecraftInfo Write
        // overload; a null value leaves the field out.
        info = obj.sagecrafe;
        if (info != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)info, writer);
            Write(info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        num = obj.grade;
        // A zero grade writes no field 4, so a reader keeps the value its target object already
        // had.
        if (num != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads GM_SmithySagecraftReturn; field 3 merges into any existing sagecrafe, and fields 1, 2
    /// and 4 overwrite their scalar members.
    /// </summary>
    private static global::PBMessage.GM_SmithySagecraftReturn Read(global::PBMessage.GM_SmithySagecraftReturn obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
                    obj.result = reader.ReadInt32();
                    continue;

                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
                    obj.GMID = reader.ReadInt64();
                    continue;

                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
                    // Passing the current sagecrafe lets the nested Read merge into it; the
                    // sub-item limit stops that Read at the end of field 3.
                    global::PBMessage.GM_ExSagecraftInfo subitem3 = obj.sagecrafe;
                    var tokenR1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    subitem3 = Read(subitem3, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tokenR1, reader);
                    global::PBMessage.GM_ExSagecraftInfo subitem2 = subitem3;
                    // The merged or newly created instance is stored back on obj.
                    if (subitem2 != null) obj.sagecrafe = subitem2;
                    continue;

                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
                    obj.grade = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SmithySagecraftReturn(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SpeedUp_Request as a single always-present varint, m_WishPondId as field 1.
    /// </summary>
    private static void Write(global::PBMessage.GM_SpeedUp_Request obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SpeedUp_Request)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SpeedUp_Request), ((object)obj).GetType());

        int num;
        num = obj.m_WishPondId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads m_WishPondId from field 1; other fields are kept as extension data so they can be
    /// written back out.
    /// </summary>
    private static global::PBMessage.GM_SpeedUp_Request Read(global::PBMessage.GM_SpeedUp_Request obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SpeedUp_Request(), reader);
                    obj.m_WishPondId = reader.ReadInt32();
                    continue;

                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SpeedUp_Request(), reader);
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }

        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_SpeedUp_Request(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GM_SpeedUp_Return: m_Result as varint field 1 and, when it is non-null,
    /// m_WishPondInfo as a nested message.
    /// </summary>
    private static void Write(global::PBMessage.GM_SpeedUp_Return obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact GM_SpeedUp_Return is accepted; a subclass is passed to
        // ThrowUnexpectedSubtype.
        if (((object)obj).GetType() != typeof(global::PBMessage.GM_SpeedUp_Return)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SpeedUp_Return), ((object)obj).GetType());

        int num;
        global::PBMessage.GM_WishPondInfo info;
        num = obj.m_Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        info = obj.m_WishPondInfo;
        if (info != null)
        {
            // The nested info is written under field number 3 with the length-delimited wire type,
            // and this method writes nothing under field 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)info, writer);
            // The GM_WishPondInfo Write overload fills in the sub-item body between StartSubItem
            // and EndSubItem.
            Write(info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields kept from an earlier read are appended last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
