/*
 * Converts a group of message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each type has a Write that emits its fields under fixed field
 * numbers and a Read that loops over incoming field headers and assigns each recognised one. Read
 * takes an existing instance or null and creates the object the first time a field arrives, so
 * decoding can merge into a live object. Nested messages and list elements are written between
 * StartSubItem and EndSubItem, and read the same way, by calling the matching overload for the
 * child type. Unknown fields are kept as extension data on read and written back out at the end of
 * each Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
    private static void Write(PBMessage.GMPackObjectList obj, ProtoWriter writer) {
        // The check is for the exact type, so a derived instance is rejected with an exception
        // instead of being written with only the base fields.
        if(obj.GetType() != typeof(PBMessage.GMPackObjectList)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackObjectList), obj.GetType());
        List<PBMessage.GMUserPackage> list = obj.m_Packages;
        // A null list writes nothing at all, so on the wire it cannot be told apart from an empty
        // list.
        if(list != null) {
            SubItemToken token;
            List<PBMessage.GMUserPackage>.Enumerator en = list.GetEnumerator();
            while(en.MoveNext()) { 
                // Each element is its own length-delimited field 1 entry, not a packed block, so
                // three packages produce three separate field 1 headers.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token returned here must be handed back to EndSubItem after the element is
                // written, so the writer can close the length prefix for this element.
                token = ProtoWriter.StartSubItem(en.Current, writer);
                Write(en.Current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Re-emits any unknown fields that Read stored on this object, so a value decoded from a
        // newer schema keeps those fields when it is encoded again.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Passing an existing obj merges the incoming fields into it; passing null returns a new
    /// instance. The loop stops when ReadFieldHeader returns 0, which marks the end of the current
    /// sub-item or stream.
    /// </summary>
    private static PBMessage.GMPackObjectList Read(PBMessage.GMPackObjectList obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            // Field numbers this method does not know are not skipped; they are stored on the
            // object as extension data, so the object is created first even for an unknown field.
            default: {
                // The new instance is registered with the reader through NoteObject as soon as it
                // exists, before any nested data is read into it.
                if(obj == null) { obj = new PBMessage.GMPackObjectList(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPackObjectList(); ProtoReader.NoteObject(obj, reader); }
                List<PBMessage.GMUserPackage> list = obj.m_Packages;
                if(list == null) list = new List<PBMessage.GMUserPackage>();
                // The current field number is captured so the loop below keeps consuming elements
                // only while the next header has the same number.
                int fieldNo = reader.FieldNumber;
                do {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested Read build a fresh GMUserPackage for every
                    // element instead of merging into an existing one.
                    PBMessage.GMUserPackage item = Read((PBMessage.GMUserPackage)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNo));
                break; }
        } }
        // Input with no fields at all still yields a non-null, default-valued instance.
        if(obj == null) { obj = new PBMessage.GMPackObjectList(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// All four fields are written even when they are zero. For example, m_PackID = 3 becomes the
    /// tag byte 0x08, which is (1 &lt;&lt; 3) | 0 for varint, followed by 0x03.
    /// </summary>
    private static void Write(PBMessage.GMPackSplit obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMPackSplit)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackSplit), obj.GetType());
        int tmp1 = obj.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Under the protobuf varint rules a negative int32 is sign-extended and takes ten bytes on
        // the wire.
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.m_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        int tmp3 = obj.m_Count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp3, writer);
        // The long field uses tag (4 << 3) | 0 = 32, which is 0x20, and is written with WriteInt64
        // so values beyond the int range survive.
        long tmp4 = obj.m_GMID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tmp4, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fields may arrive in any order. If a field number repeats, the last value read wins, because
    /// each case simply assigns its value.
    /// </summary>
    private static PBMessage.GMPackSplit Read(PBMessage.GMPackSplit obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_PackID = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
                int tmp2 = reader.ReadInt32();
                obj.m_Grid = tmp2;
                break; }
            case 3:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
                int tmp3 = reader.ReadInt32();
                obj.m_Count = tmp3;
                break; }
            case 4:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
                long tmp4 = reader.ReadInt64();
                obj.m_GMID = tmp4;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMPackSplit(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// Fields 1 to 4 use the same numbers and types as in the GMPackSplit writer. Fields 5 to 7
    /// come after them, and every field is always written, whatever its value.
    /// </summary>
    private static void Write(PBMessage.GMPackSplitResult obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMPackSplitResult)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackSplitResult), obj.GetType());
        int tmp1 = obj.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.m_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        int tmp3 = obj.m_Count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp3, writer);
        long tmp4 = obj.m_GMID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tmp4, writer);
        int tmp5 = obj.m_Result;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp5, writer);
        int tmp6 = obj.m_NewGrid;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp6, writer);
        long tmp7 = obj.m_NewGMID;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tmp7, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// A field missing from the input keeps whatever value obj already had, or the default on a
    /// newly created instance.
    /// </summary>
    private static PBMessage.GMPackSplitResult Read(PBMessage.GMPackSplitResult obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_PackID = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp2 = reader.ReadInt32();
                obj.m_Grid = tmp2;
                break; }
            case 3:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp3 = reader.ReadInt32();
                obj.m_Count = tmp3;
                break; }
            case 4:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                long tmp4 = reader.ReadInt64();
                obj.m_GMID = tmp4;
                break; }
            case 5:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp5 = reader.ReadInt32();
                obj.m_Result = tmp5;
                break; }
            case 6:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp6 = reader.ReadInt32();
                obj.m_NewGrid = tmp6;
                break; }
            case 7:
                {
                if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
                // Field 7 is read with ReadInt64 to match the WriteInt64 on the write side;
                // reading it with a 32-bit reader would change large values.
                long tmp7 = reader.ReadInt64();
                obj.m_NewGMID = tmp7;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMPackSplitResult(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// The message has one field, and it is always written, so even a zero m_PackID costs two
    /// bytes, 0x08 0x00.
    /// </summary>
    private static void Write(PBMessage.GMPackTidy obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMPackTidy)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackTidy), obj.GetType());
        int tmp1 = obj.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static PBMessage.GMPackTidy Read(PBMessage.GMPackTidy obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMPackTidy(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPackTidy(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_PackID = tmp1;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMPackTidy(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// Both fields are written unconditionally. The second is stored in m_Resutl under field number
    /// 2.
    /// </summary>
    private static void Write(PBMessage.GMPackTidyResult obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMPackTidyResult)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackTidyResult), obj.GetType());
        int tmp1 = obj.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.m_Resutl;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The same field names and numbers are used as on the write side, so the encoding round-trips
    /// m_PackID and m_Resutl.
    /// </summary>
    private static PBMessage.GMPackTidyResult Read(PBMessage.GMPackTidyResult obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMPackTidyResult(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPackTidyResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_PackID = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMPackTidyResult(); ProtoReader.NoteObject(obj, reader); }
                int tmp2 = reader.ReadInt32();
                obj.m_Resutl = tmp2;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMPackTidyResult(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// Fields 1 to 4 are always written. The six hotkey fields 5 to 10 are written only when they
    /// are nonzero, so a player with no hotkeys set costs nothing for them on the wire.
    /// </summary>
    private static void Write(PBMessage.GMPlayerAppend obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMPlayerAppend)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPlayerAppend), obj.GetType());
        int tmp1 = obj.remainsp;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.totalsp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        int tmp3 = obj.remainqp;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp3, writer);
        int tmp4 = obj.totalqp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp4, writer);
        int tmp5 = obj.consumablehotkey1;
        // Leaving out zero relies on the reader treating an absent field as 0. That holds for a
        // new object, but when merging into an existing one the reader keeps the old value.
        if(tmp5 != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp5, writer);
        }
        int tmp6 = obj.consumablehotkey2;
        if(tmp6 != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp6, writer);
        }
        int tmp7 = obj.consumablehotkey3;
        if(tmp7 != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp7, writer);
        }
        int tmp8 = obj.consumablehotkey4;
        if(tmp8 != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp8, writer);
        }
        int tmp9 = obj.consumablehotkey5;
        if(tmp9 != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp9, writer);
        }
        int tmp10 = obj.consumablehotkey6;
        if(tmp10 != 0) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp10, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Because zero hotkeys are left out by the writer, merging into an existing object whose
    /// hotkey is nonzero keeps that old value instead of resetting it to 0.
    /// </summary>
    private static PBMessage.GMPlayerAppend Read(PBMessage.GMPlayerAppend obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.remainsp = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp2 = reader.ReadInt32();
                obj.totalsp = tmp2;
                break; }
            case 3:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp3 = reader.ReadInt32();
                obj.remainqp = tmp3;
                break; }
            case 4:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp4 = reader.ReadInt32();
                obj.totalqp = tmp4;
                break; }
            case 5:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp5 = reader.ReadInt32();
                obj.consumablehotkey1 = tmp5;
                break; }
            case 6:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp6 = reader.ReadInt32();
                obj.consumablehotkey2 = tmp6;
                break; }
            case 7:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp7 = reader.ReadInt32();
                obj.consumablehotkey3 = tmp7;
                break; }
            case 8:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp8 = reader.ReadInt32();
                obj.consumablehotkey4 = tmp8;
                break; }
            case 9:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp9 = reader.ReadInt32();
                obj.consumablehotkey5 = tmp9;
                break; }
            case 10:
                {
                if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
                int tmp10 = reader.ReadInt32();
                obj.consumablehotkey6 = tmp10;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMPlayerAppend(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// The role name and the nested server info are written only when they are not null. The three
    /// int fields are always written.
    /// </summary>
    private static void Write(PBMessage.GMRoleCreate obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMRoleCreate)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleCreate), obj.GetType());
        int tmp1 = obj.m_AccountID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        string tmp2 = obj.m_RoleName;
        // Only null is skipped, so an empty name is still written as field 2 with tag (2 << 3) | 2
        // = 18 and a zero length byte.
        if(tmp2 != null) { 
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(tmp2, writer);
        }
        int tmp3 = obj.m_RoleProfession;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp3, writer);
        PBMessage.GMLogServerInfo tmp4 = obj.m_info;
        // The nested message is framed as a length-delimited field 4, and its contents are written
        // by the GMLogServerInfo overload between the sub-item calls.
        if(tmp4 != null) {
            SubItemToken token;
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(tmp4, writer);
            Write(tmp4, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int tmp5 = obj.m_area;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp5, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The nested server info and the name are assigned only when the value read is not null, so an
    /// existing value on a merged object is not wiped.
    /// </summary>
    private static PBMessage.GMRoleCreate Read(PBMessage.GMRoleCreate obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_AccountID = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                string tmp2 = reader.ReadString();
                if(tmp2 != null) obj.m_RoleName = tmp2;
                break; }
            case 3:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                int tmp3 = reader.ReadInt32();
                obj.m_RoleProfession = tmp3;
                break; }
            case 4:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                // The existing m_info is passed into the nested Read, so a second field 4 in the
                // stream merges into the same object instead of replacing it.
                PBMessage.GMLogServerInfo tmp4 = obj.m_info;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                tmp4 = Read(tmp4, reader);
                // EndSubItem must run after the nested Read so the reader returns to the outer
                // message at the end of the nested length.
                ProtoReader.EndSubItem(token, reader);
                if(tmp4 != null) obj.m_info = tmp4;
                break; }
            case 5:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
                int tmp5 = reader.ReadInt32();
                obj.m_area = tmp5;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMRoleCreate(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }

    /// <summary>
    /// m_Result and m_RoleID are always written. Account id and profession are written only when
    /// nonzero, and the role name only when it is neither null nor empty.
    /// </summary>
    private static void Write(PBMessage.GMRoleCreateReturn obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(PBMessage.GMRoleCreateReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleCreateReturn), obj.GetType());
        int tmp1 = obj.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp1, writer);
        int tmp2 = obj.m_RoleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tmp2, writer);
        int tmp3 = obj.m_accountid;
        if(tmp3 != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp3, writer);
        }
        string tmp4 = obj.m_rolename;
        // Unlike the GMRoleCreate writer, an empty string is left out here too. After a round
        // trip, the reader therefore leaves m_rolename at whatever it held before.
        if(tmp4 != null && tmp4 != "" ) { 
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(tmp4, writer);
        }
        int tmp5 = obj.m_profession;
        if(tmp5 != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tmp5, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Omitted optional fields 3 to 5 leave the current values of obj untouched. On a new instance
    /// they stay at their defaults.
    /// </summary>
    private static PBMessage.GMRoleCreateReturn Read(PBMessage.GMRoleCreateReturn obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) { switch(num) {
            default: {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                reader.AppendExtensionData(obj);
                break; }
            case 1:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                int tmp1 = reader.ReadInt32();
                obj.m_Result = tmp1;
                break; }
            case 2:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                int tmp2 = reader.ReadInt32();
                obj.m_RoleID = tmp2;
                break; }
            case 3:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                int tmp3 = reader.ReadInt32();
                obj.m_accountid = tmp3;
                break; }
            case 4:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                string tmp4 = reader.ReadString();
                // The null guard keeps an existing name when ReadString yields null; any non-null
                // string read, including an empty one, replaces it.
                if(tmp4 != null) obj.m_rolename = tmp4;
                break; }
            case 5:
                {
                if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
                int tmp5 = reader.ReadInt32();
                obj.m_profession = tmp5;
                break; }
        } }
        if(obj == null) { obj = new PBMessage.GMRoleCreateReturn(); ProtoReader.NoteObject(obj, reader); }
        return obj;
    }
}
