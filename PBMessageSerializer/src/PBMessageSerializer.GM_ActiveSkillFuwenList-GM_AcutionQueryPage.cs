/*
 * Encodes and decodes a group of PBMessage types in the protocol buffers wire format for a
 * protobuf-net TypeModel, with one static Write and/or Read overload per message type. Each Write
 * checks the exact runtime type, emits fields in ascending field-number order and ends with any
 * kept extension data. Each Read loops over field headers until the current message or sub-item
 * ends, creating the target object on first need, and sends unknown field numbers to extension
 * data so Write can emit them again. Nested messages and list elements go through the overload for
 * their own type inside a StartSubItem/EndSubItem pair, so GM_ActivityDataList calls into
 * GM_ActivityData, which in turn calls the GM_TimeLimit overload. The methods keep no state of
 * their own; everything flows through the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;
public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Decodes a GM_ActiveSkillFuwenList from the reader, merging into the given instance when one
    /// is passed and building a fresh one otherwise. Scalars overwrite the current value, while a
    /// non-null skillfuwen list gets the decoded elements appended after its existing items. The
    /// return value is the object to use, since the passed instance may be null.
    /// </summary>
    private static PBMessage.GM_ActiveSkillFuwenList Read(PBMessage.GM_ActiveSkillFuwenList instance, ProtoReader reader) {
        int num;
        // ReadFieldHeader yields 0 at the end of the current message or length-delimited sub-item,
        // which ends the loop; a positive value is the field number of the next field.
        while ((num = reader.ReadFieldHeader()) > 0) {
            int field;
            switch (num) {
                case 1:
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it with the reader before any further reading so the reader's
                    // object tracking sees it.
                    if (instance == null) {
                        PBMessage.GM_ActiveSkillFuwenList newinstance = new PBMessage.GM_ActiveSkillFuwenList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Reads a varint as a signed 32-bit value; a later occurrence of field 1 in
                    // the same stream overwrites this one, so the last value wins.
                    field = (int)reader.ReadInt32();
                    instance.roleid = field;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_ActiveSkillFuwenList newinstance = new PBMessage.GM_ActiveSkillFuwenList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    field = (int)reader.ReadInt32();
                    instance.count = field;
                    continue;
                case 3:
                    if (instance == null) {
                        PBMessage.GM_ActiveSkillFuwenList newinstance = new PBMessage.GM_ActiveSkillFuwenList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Reuses the list already on the instance if there is one, so decoding into an
                    // existing object adds to its items instead of replacing them.
                    List<GM_ActiveSkillFuwen> newinstance4 = instance.skillfuwen;
                    if (newinstance4 == null) {
                        newinstance4 = new List<GM_ActiveSkillFuwen>();
                    }
                    // The field number is captured before the loop because TryReadFieldHeader
                    // needs it to recognise the next element of the same repeated field.
                    int field4 = reader.FieldNumber;
                    // Consumes a run of adjacent field-3 entries in one pass; if another field
                    // comes between them, the outer loop returns to this case later and the run
                    // continues on the same list.
                    do {
                        // Each element is length-delimited; the token limits reading to that
                        // element's bytes, and EndSubItem checks that they were all consumed
                        // before moving on.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null instance makes the element overload build a fresh object, so each
                        // list entry is a separate GM_ActiveSkillFuwen even when the same field
                        // repeats.
                        newinstance4.Add(Read((GM_ActiveSkillFuwen)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field4));
                    continue;
            }
            // Reached only for field numbers with no case above; the instance still has to exist
            // so the unknown field has somewhere to be stored.
            if (instance == null) {
                PBMessage.GM_ActiveSkillFuwenList newinstance = new PBMessage.GM_ActiveSkillFuwenList();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            // Keeps the raw bytes of the unrecognised field on the instance, so later fields and a
            // later Write are not lost to an unknown field number.
            reader.AppendExtensionData(instance);
        }
        // An empty message (no fields at all) still yields a new object with default values
        // instead of null.
        if (instance == null) {
            PBMessage.GM_ActiveSkillFuwenList newinstance = new PBMessage.GM_ActiveSkillFuwenList();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityData. Integer fields 1–4, 7, 8, 11 and 13 are written even when zero,
    /// string fields only when non-null, field 14 only when true and field 15 only when non-zero,
    /// so a decoder sees exactly which optional values were set.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityData instance, ProtoWriter writer) {
        // Only the exact type is accepted; a subclass would have fields this method does not know
        // about, so ThrowUnexpectedSubtype is called instead of writing a partial message.
        if (instance.GetType() != typeof(PBMessage.GM_ActivityData)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityData), instance.GetType());
        }
        int activityidval = instance.activityid;
        // A varint header with no zero check: 0 costs two bytes (header plus value), and a
        // negative value such as -1 is sign-extended to 64 bits and takes ten value bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)activityidval, writer);
        int isactivityval = instance.isactivity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)isactivityval, writer);
        int activity_typeval = instance.activity_type;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)activity_typeval, writer);
        int levelval = instance.level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)levelval, writer);
        string rulesval = instance.rules;
        // A null string is left out entirely, which on decode leaves rules at whatever the
        // receiving instance already held.
        if (rulesval != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString((string)rulesval, writer);
        }
        string describeval = instance.describe;
        if (describeval != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString((string)describeval, writer);
        }
        int timesval = instance.times;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)timesval, writer);
        int jointimesval = instance.jointimes;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)jointimesval, writer);
        string nameval = instance.name;
        if (nameval != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString((string)nameval, writer);
        }
        string strtime = instance.strtime;
        if (strtime != null) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString((string)strtime, writer);
        }
        int isEver = instance.isEver;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)isEver, writer);
        List<GM_TimeLimit> timelist = instance.timelist;
        if (timelist != null) {
            // Walks the list with its struct enumerator, so no enumerator object is allocated per
            // call.
            List<GM_TimeLimit>.Enumerator en11 = timelist.GetEnumerator();
            while (en11.MoveNext()) {
                GM_TimeLimit item = en11.Current;
                // Each element gets its own field-12 header with the length-delimited wire type;
                // message elements are never packed into one block.
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                // The token marks where this element's length belongs; EndSubItem fills in that
                // length once Write has emitted the element's fields.
                SubItemToken write12 = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(write12, writer);
            }
        }
        int buttontype = instance.buttontype;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)buttontype, writer);
        bool isaddval = instance.isadd;
        // False is left out, so a decoder that gets no field 14 keeps its current isadd value,
        // which is false for a fresh object.
        if (isaddval) {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteBoolean((bool)isaddval, writer);
        }
        int addtimesval = instance.addtimes;
        // Zero is left out for the same reason, so field 15 appears only when addtimes holds a
        // non-zero count.
        if (addtimesval != 0) {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)addtimesval, writer);
        }
        // Appends any unknown fields captured when this object was read, after all known fields.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityData field by field into the given or a new instance; every case first
    /// makes sure the instance exists, then reads the value in the wire form that Write uses for
    /// that field number.
    /// </summary>
    private static PBMessage.GM_ActivityData Read(PBMessage.GM_ActivityData instance, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int num;
            switch (fieldNumber) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.activityid = num;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.isactivity = num;
                    continue;
                case 3:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.activity_type = num;
                    continue;
                case 4:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.level = num;
                    continue;
                case 5:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // ReadString gives the decoded UTF-8 text; the null check means only a real
                    // value replaces rules, and an empty string is stored as is.
                    string rules = reader.ReadString();
                    if (rules != null) {
                        instance.rules = rules;
                    }
                    continue;
                case 6:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    string describe = reader.ReadString();
                    if (describe != null) {
                        instance.describe = describe;
                    }
                    continue;
                case 7:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.times = num;
                    continue;
                case 8:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.jointimes = num;
                    continue;
                case 9:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    string name = reader.ReadString();
                    if (name != null) {
                        instance.name = name;
                    }
                    continue;
                case 10:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    string strtime = reader.ReadString();
                    if (strtime != null) {
                        instance.strtime = strtime;
                    }
                    continue;
                case 11:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.isEver = num;
                    continue;
                case 12:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Like the other repeated fields, an existing timelist on the instance
                    // receives the new elements at its end.
                    List<GM_TimeLimit> newinstance12 = instance.timelist;
                    if (newinstance12 == null) {
                        newinstance12 = new List<GM_TimeLimit>();
                    }
                    // Same run-of-adjacent-elements pattern as above: each GM_TimeLimit is read
                    // inside its own sub-item until the next header is not field 12.
                    int field12 = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        newinstance12.Add(Read((GM_TimeLimit)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field12));
                    continue;
                case 13:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.buttontype = num;
                    continue;
                case 14:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // A varint of 0 decodes to false and any non-zero value to true.
                    bool isadd = reader.ReadBoolean();
                    instance.isadd = isadd;
                    continue;
                case 15:
                    if (instance == null) {
                        PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Field 15 may be absent because Write omits zero, in which case addtimes
                    // keeps its prior value.
                    num = (int)reader.ReadInt32();
                    instance.addtimes = num;
                    continue;
            }
            // Field numbers above 15 or any not listed land here and are kept as extension data.
            if (instance == null) {
                PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityData newinstance = new PBMessage.GM_ActivityData();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityDataList: count is always written, and each non-null list element is
    /// written as a field-2 sub-message through the GM_ActivityData overload.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityDataList instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_ActivityDataList)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityDataList), instance.GetType());
        }
        int countval = instance.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)countval, writer);
        // A null data list writes nothing for field 2, which a decoder cannot tell apart from an
        // empty list.
        List<GM_ActivityData> data = instance.data;
        if (data != null) {
            List<GM_ActivityData>.Enumerator en2 = data.GetEnumerator();
            while (en2.MoveNext()) {
                GM_ActivityData item = en2.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken write2 = ProtoWriter.StartSubItem(item, writer);
                // Nested call into the GM_ActivityData writer, which performs its own exact-type
                // check on each element.
                Write(item, writer);
                ProtoWriter.EndSubItem(write2, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityDataList; count is taken as sent and is not compared with the number of
    /// elements actually read into data.
    /// </summary>
    private static PBMessage.GM_ActivityDataList Read(PBMessage.GM_ActivityDataList instance, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int field;
            switch (num) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityDataList newinstance = new PBMessage.GM_ActivityDataList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    field = (int)reader.ReadInt32();
                    instance.count = field;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_ActivityDataList newinstance = new PBMessage.GM_ActivityDataList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    List<GM_ActivityData> newinstance2 = instance.data;
                    if (newinstance2 == null) {
                        newinstance2 = new List<GM_ActivityData>();
                    }
                    // Captures field 2 so the loop below keeps reading while the next header is
                    // another data element.
                    int field2 = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is decoded into a new GM_ActivityData bounded by its
                        // sub-item token.
                        newinstance2.Add(Read((GM_ActivityData)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(field2));
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_ActivityDataList newinstance = new PBMessage.GM_ActivityDataList();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityDataList newinstance = new PBMessage.GM_ActivityDataList();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityList, with count as an unsigned varint and every activityid as its own
    /// field-2 varint.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityList instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_ActivityList)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityList), instance.GetType());
        }
        uint countval = instance.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // An unsigned varint: values up to 127 fit in one byte, and the full uint range takes at
        // most five bytes.
        ProtoWriter.WriteUInt32((uint)countval, writer);
        List<int> activityid = instance.activityid;
        if (activityid != null) {
            List<int>.Enumerator en2 = activityid.GetEnumerator();
            while (en2.MoveNext()) {
                int item = en2.Current;
                // Unpacked form: one header per id, so ids 5, 6 and 7 become three header-value
                // pairs instead of one length-prefixed block.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)item, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityList, accepting field 2 in either the unpacked form that Write produces
    /// or the packed form.
    /// </summary>
    private static PBMessage.GM_ActivityList Read(PBMessage.GM_ActivityList instance, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityList newinstance = new PBMessage.GM_ActivityList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Read as unsigned to match WriteUInt32, so values above int.MaxValue are kept
                    // intact.
                    uint count = reader.ReadUInt32();
                    instance.count = count;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_ActivityList newinstance = new PBMessage.GM_ActivityList();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    List<int> newinstance2 = instance.activityid;
                    if (newinstance2 == null) {
                        newinstance2 = new List<int>();
                    }
                    // A non-length-delimited wire type means each id has its own header; the
                    // do/while takes a run of such ids with the same field number.
                    if (reader.WireType != WireType.String) {
                        int field = reader.FieldNumber;
                        do {
                            newinstance2.Add((int)reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(field));
                        continue;
                    }
                    // Packed form: a single length-delimited block holding back-to-back varints
                    // with no headers between them.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // HasSubValue is true while bytes remain inside the block, so an empty packed
                    // block adds no ids.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        newinstance2.Add((int)reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_ActivityList newinstance = new PBMessage.GM_ActivityList();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityList newinstance = new PBMessage.GM_ActivityList();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityObject as two varint fields, both written even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityObject instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_ActivityObject)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityObject), instance.GetType());
        }
        int objectidval = instance.objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)objectidval, writer);
        int objectcountval = instance.objectcount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)objectcountval, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityObject; fields 1 and 2 overwrite objectid and objectcount, and anything
    /// else becomes extension data.
    /// </summary>
    private static PBMessage.GM_ActivityObject Read(PBMessage.GM_ActivityObject instance, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int num;
            switch (fieldNumber) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityObject newinstance = new PBMessage.GM_ActivityObject();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.objectid = num;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_ActivityObject newinstance = new PBMessage.GM_ActivityObject();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.objectcount = num;
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_ActivityObject newinstance = new PBMessage.GM_ActivityObject();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityObject newinstance = new PBMessage.GM_ActivityObject();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityPVE_Request using field numbers 1 and 3; no field 2 is written.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityPVE_Request instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_ActivityPVE_Request)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityPVE_Request), instance.GetType());
        }
        int activityidval = instance.activityid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)activityidval, writer);
        int hardlevelval = instance.hardlevel;
        // Field number 3 here matches case 3 in the matching Read, which is what pairs the two for
        // hardlevel.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)hardlevelval, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityPVE_Request; a field 2 on the wire has no case and is kept as extension
    /// data.
    /// </summary>
    private static PBMessage.GM_ActivityPVE_Request Read(PBMessage.GM_ActivityPVE_Request instance, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int num;
            switch (fieldNumber) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityPVE_Request newinstance = new PBMessage.GM_ActivityPVE_Request();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.activityid = num;
                    continue;
                case 3:
                    if (instance == null) {
                        PBMessage.GM_ActivityPVE_Request newinstance = new PBMessage.GM_ActivityPVE_Request();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.hardlevel = num;
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_ActivityPVE_Request newinstance = new PBMessage.GM_ActivityPVE_Request();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityPVE_Request newinstance = new PBMessage.GM_ActivityPVE_Request();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_ActivityPVE_Return, whose only known field is result, always written.
    /// </summary>
    private static void Write(PBMessage.GM_ActivityPVE_Return instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_ActivityPVE_Return)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivityPVE_Return), instance.GetType());
        }
        int resultval = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)resultval, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_ActivityPVE_Return; with no fields on the wire the returned object has result
    /// at its default of 0.
    /// </summary>
    private static PBMessage.GM_ActivityPVE_Return Read(PBMessage.GM_ActivityPVE_Return instance, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_ActivityPVE_Return newinstance = new PBMessage.GM_ActivityPVE_Return();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    int result = (int)reader.ReadInt32();
                    instance.result = result;
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_ActivityPVE_Return newinstance = new PBMessage.GM_ActivityPVE_Return();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_ActivityPVE_Return newinstance = new PBMessage.GM_ActivityPVE_Return();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_AcutionQueryKindsResult as pagesize and pagecount varints, each written even
    /// when zero.
    /// </summary>
    private static void Write(PBMessage.GM_AcutionQueryKindsResult instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_AcutionQueryKindsResult)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_AcutionQueryKindsResult), instance.GetType());
        }
        int pagesizeval = instance.pagesize;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)pagesizeval, writer);
        int pagecountval = instance.pagecount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)pagecountval, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_AcutionQueryKindsResult; the two values are stored as sent, with no range check
    /// between pagesize and pagecount.
    /// </summary>
    private static PBMessage.GM_AcutionQueryKindsResult Read(PBMessage.GM_AcutionQueryKindsResult instance, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            int field;
            switch (num) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_AcutionQueryKindsResult newinstance = new PBMessage.GM_AcutionQueryKindsResult();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    field = (int)reader.ReadInt32();
                    instance.pagesize = field;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_AcutionQueryKindsResult newinstance = new PBMessage.GM_AcutionQueryKindsResult();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    field = (int)reader.ReadInt32();
                    instance.pagecount = field;
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_AcutionQueryKindsResult newinstance = new PBMessage.GM_AcutionQueryKindsResult();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_AcutionQueryKindsResult newinstance = new PBMessage.GM_AcutionQueryKindsResult();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a GM_AcutionQueryPage: page is always written, order only when it differs from zero.
    /// </summary>
    private static void Write(PBMessage.GM_AcutionQueryPage instance, ProtoWriter writer) {
        if (instance.GetType() != typeof(PBMessage.GM_AcutionQueryPage)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_AcutionQueryPage), instance.GetType());
        }
        int pageval = instance.page;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)pageval, writer);
        int orderval = instance.order;
        // default(int) is 0, so an order of 0 produces no field 2 at all and costs no bytes.
        if (orderval != default(int)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)orderval, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Decodes a GM_AcutionQueryPage; when field 2 is absent, order keeps the value the instance
    /// already had.
    /// </summary>
    private static PBMessage.GM_AcutionQueryPage Read(PBMessage.GM_AcutionQueryPage instance, ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            int num;
            switch (fieldNumber) {
                case 1:
                    if (instance == null) {
                        PBMessage.GM_AcutionQueryPage newinstance = new PBMessage.GM_AcutionQueryPage();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    num = (int)reader.ReadInt32();
                    instance.page = num;
                    continue;
                case 2:
                    if (instance == null) {
                        PBMessage.GM_AcutionQueryPage newinstance = new PBMessage.GM_AcutionQueryPage();
                        ProtoReader.NoteObject(newinstance, reader);
                        instance = newinstance;
                    }
                    // Sets order only when field 2 is present on the wire.
                    num = (int)reader.ReadInt32();
                    instance.order = num;
                    continue;
            }
            if (instance == null) {
                PBMessage.GM_AcutionQueryPage newinstance = new PBMessage.GM_AcutionQueryPage();
                ProtoReader.NoteObject(newinstance, reader);
                instance = newinstance;
            }
            // Unknown field numbers are kept on the instance so they are written again by the
            // matching Write.
            reader.AppendExtensionData(instance);
        }
        if (instance == null) {
            PBMessage.GM_AcutionQueryPage newinstance = new PBMessage.GM_AcutionQueryPage();
            ProtoReader.NoteObject(newinstance, reader);
            instance = newinstance;
        }
        return instance;
    }
}
