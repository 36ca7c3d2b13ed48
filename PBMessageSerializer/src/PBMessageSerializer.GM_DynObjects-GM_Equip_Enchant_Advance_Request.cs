/*
 * Converts a set of game message types to and from the protocol buffer wire format by hand, each
 * with a Write overload that emits its fields onto a ProtoWriter and a Read overload that consumes
 * field headers from a ProtoReader. Write sends known fields in ascending field-number order and
 * then appends any stored extension data, while Read loops until no header remains and dispatches
 * on the field number. List fields are encoded as one length-delimited sub-message per element,
 * with the element type's own Write or Read called between StartSubItem and EndSubItem. Read
 * creates its target lazily and registers it with NoteObject, and returns a new object even for
 * empty input. Whether a zero or empty value is written or skipped is decided field by field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class PBMessageSerializer : TypeModel {
    private static void Write(PBMessage.GM_DynObjects a, ProtoWriter b) {
        // Only the exact type is written; a derived instance is passed to ThrowUnexpectedSubtype
        // instead of being encoded with the base layout.
        if(a.GetType()!=typeof(PBMessage.GM_DynObjects)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_DynObjects), a.GetType());
        }
        int num = a.count;
        // A Variant header is (field << 3) | 0, so field 1 gives the byte 0x08; a count of 300
        // then follows as the varint bytes 0xAC 0x02, and a negative int32 is sign-extended and
        // takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        List<PBMessage.GM_DynamicObject> list = a.@object;
        // A null list writes nothing for field 2, exactly like an empty list, so the reader cannot
        // tell the two apart.
        if(list != null) {
            foreach(var item in list) {
                // WireType.String marks a length-delimited payload, giving the header byte (2 <<
                // 3) | 2 = 0x12; the token from StartSubItem must be handed to the matching
                // EndSubItem after the nested Write so the element is closed off correctly.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b); var tok = ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoWriter.EndSubItem(tok, b);
            }
        }
        uint num2 = a.version;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); ProtoWriter.WriteUInt32(num2, b);
        // Unknown fields kept by Read are emitted after the known ones, so a decode followed by an
        // encode preserves them.
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Fills a if the caller passes one, otherwise creates an object the first time any field
    /// appears; ReadFieldHeader returns zero or less at the end of the current message or
    /// sub-message, which ends the loop.
    /// </summary>
    private static PBMessage.GM_DynObjects Read(PBMessage.GM_DynObjects a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // The tests nest outward: the innermost branch takes every field number other than 1,
            // 2 and 3, and the else blocks that follow handle 3, then 2, then 1, in reverse order.
            if(num != 1) { if(num != 2) { if(num != 3) {
                // NoteObject registers the new instance with the reader as soon as it is created,
                // before any field value is stored in it.
                if(a == null) { a = new PBMessage.GM_DynObjects(); ProtoReader.NoteObject(a, b); }
                // Field numbers this type does not know are kept as extension data rather than
                // dropped.
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_DynObjects(); ProtoReader.NoteObject(a, b); }
                uint num2 = b.ReadUInt32();
                a.version = num2;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_DynObjects(); ProtoReader.NoteObject(a, b); }
                List<PBMessage.GM_DynamicObject> list = a.@object;
                if(list == null) list = new List<PBMessage.GM_DynamicObject>();
                // The cast on null selects the GM_DynamicObject overload of Read, so each element
                // starts as a fresh object; after the first element the do-while keeps going while
                // the next header has the same field number, so a run of adjacent field-2 items is
                // consumed in one pass, and a later separated field 2 re-enters this branch.
                int num3 = b.FieldNumber; do { var tok = ProtoReader.StartSubItem(b); PBMessage.GM_DynamicObject item = Read((PBMessage.GM_DynamicObject)null, b);
                ProtoReader.EndSubItem(tok, b);
                list.Add(item); } while (b.TryReadFieldHeader(num3));
            }
            

            }
            else {
                if(a == null) { a = new PBMessage.GM_DynObjects(); ProtoReader.NoteObject(a, b); }
                int num3 = b.ReadInt32();
                a.count = num3;
            }
            
        }
        // Empty input never enters the loop, so the object is created here and the method never
        // returns null.
        if(a == null) {
            a = new PBMessage.GM_DynObjects();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Fields 1 to 4 are always written; fields 5, 6 and 7 are skipped when zero, so for example a
    /// recordtime of 0 produces no bytes and the reader never assigns recordtime.
    /// </summary>
    private static void Write(PBMessage.GM_EliteFB a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_EliteFB)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFB), a.GetType());
        }
        int num = a.roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        int num2 = a.fbtypeid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b); ProtoWriter.WriteInt32(num2, b);
        int num3 = a.times;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); ProtoWriter.WriteInt32(num3, b);
        int num4 = a.lastpasstime;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b); ProtoWriter.WriteInt32(num4, b);
        int num5 = a.recordtime;
        if((num5 != (int)0)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b); ProtoWriter.WriteInt32(num5, b);
        }
        int num6 = a.todaytimes;
        if((num6 != (int)0)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b); ProtoWriter.WriteInt32(num6, b);
        }
        int num7 = a.kind;
        if((num7 != (int)0)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b); ProtoWriter.WriteInt32(num7, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_EliteFB Read(PBMessage.GM_EliteFB a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // Seven nested tests: the innermost branch is the unknown-field case, and the else
            // blocks after it handle fields 7 down to 1.
            if(num != 1) { if(num != 2) { if(num != 3) { if(num != 4) { if(num != 5) { if(num != 6) { if(num != 7) {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num15 = b.ReadInt32();
                a.kind = num15;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num16 = b.ReadInt32();
                a.todaytimes = num16;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num17 = b.ReadInt32();
                a.recordtime = num17;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num18 = b.ReadInt32();
                a.lastpasstime = num18;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num19 = b.ReadInt32();
                a.times = num19;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num20 = b.ReadInt32();
                a.fbtypeid = num20;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFB(); ProtoReader.NoteObject(a, b); }
                int num21 = b.ReadInt32();
                a.roleid = num21;
            }
            
        }
        // Reached with a still null only when the message had no fields at all.
        if(a == null) {
            a = new PBMessage.GM_EliteFB();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// isunlock (field 6) and kind (field 8) are written even when zero, while recordtime,
    /// highest_recordtime, todaylefttimes and currentlevel are skipped at zero.
    /// </summary>
    private static void Write(PBMessage.GM_EliteFBData a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_EliteFBData)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFBData), a.GetType());
        }
        int num = a.fbtypeid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        int num2 = a.recordtime;
        if((num2 != (int)0)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b); ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.highest_recordtime;
        if((num3 != (int)0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); ProtoWriter.WriteInt32(num3, b);
        }
        string s = a.highest_record_rolename;
        // A null name and an empty name both skip field 4, so both decode as an absent field.
        if(s != null && s != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, b); ProtoWriter.WriteString(s, b);
        }
        int num4 = a.todaylefttimes;
        if((num4 != (int)0)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b); ProtoWriter.WriteInt32(num4, b);
        }
        int num5 = a.isunlock;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b); ProtoWriter.WriteInt32(num5, b);
        int num6 = a.currentlevel;
        if((num6 != (int)0)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b); ProtoWriter.WriteInt32(num6, b);
        }
        int num7 = a.kind;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b); ProtoWriter.WriteInt32(num7, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_EliteFBData Read(PBMessage.GM_EliteFBData a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // Eight nested tests; after the unknown-field branch, the else blocks run from field 8
            // (kind) back to field 1 (fbtypeid).
            if(num != 1) { if(num != 2) { if(num != 3) { if(num != 4) { if(num != 5) { if(num != 6) { if(num != 7) { if(num != 8) {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num3 = b.ReadInt32();
                a.kind = num3;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num23 = b.ReadInt32();
                a.currentlevel = num23;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num24 = b.ReadInt32();
                a.isunlock = num24;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num25 = b.ReadInt32();
                a.todaylefttimes = num25;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                string text = b.ReadString();
                // A null from ReadString leaves any name already on a passed-in object in place
                // instead of clearing it.
                if(text != null) a.highest_record_rolename = text;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num27 = b.ReadInt32();
                a.highest_recordtime = num27;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num28 = b.ReadInt32();
                a.recordtime = num28;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBData(); ProtoReader.NoteObject(a, b); }
                int num29 = b.ReadInt32();
                a.fbtypeid = num29;
            }
            
        }
        // Same fallback as the other Read methods: an empty sub-message still yields an object.
        if(a == null) {
            a = new PBMessage.GM_EliteFBData();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// count is unsigned here and written with WriteUInt32; the list goes to field 2 as
    /// sub-messages produced by the GM_EliteFBData Write above, and restTime and restDiamond are
    /// skipped when zero.
    /// </summary>
    private static void Write(PBMessage.GM_EliteFBs a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_EliteFBs)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFBs), a.GetType());
        }
        uint num = a.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteUInt32(num, b);
        List<PBMessage.GM_EliteFBData> list = a.fbdatas;
        if(list != null) {
            foreach(var item in list) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b); var tok = ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoWriter.EndSubItem(tok, b);
            }
        }
        int num2 = a.restTime;
        if((num2 != (int)0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.restDiamond;
        if((num3 != (int)0)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b); ProtoWriter.WriteInt32(num3, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_EliteFBs Read(PBMessage.GM_EliteFBs a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // Four nested tests: unknown numbers go to extension data, then the else blocks take 4
            // (restDiamond), 3 (restTime), 2 (the list) and 1 (count).
            if(num != 1) { if(num != 2) { if(num != 3) { if(num != 4) {
                if(a == null) { a = new PBMessage.GM_EliteFBs(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBs(); ProtoReader.NoteObject(a, b); }
                int num13 = b.ReadInt32();
                a.restDiamond = num13;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBs(); ProtoReader.NoteObject(a, b); }
                int num14 = b.ReadInt32();
                a.restTime = num14;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBs(); ProtoReader.NoteObject(a, b); }
                List<PBMessage.GM_EliteFBData> list = a.fbdatas;
                if(list == null) list = new List<PBMessage.GM_EliteFBData>();
                // Each element is decoded by the GM_EliteFBData Read above, starting from null,
                // inside its own StartSubItem and EndSubItem pair; adjacent field-2 headers are
                // taken by the do-while without returning to the outer loop.
                int num15 = b.FieldNumber; do { var tok = ProtoReader.StartSubItem(b); PBMessage.GM_EliteFBData item = Read((PBMessage.GM_EliteFBData)null, b);
                ProtoReader.EndSubItem(tok, b);
                list.Add(item); } while (b.TryReadFieldHeader(num15));
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_EliteFBs(); ProtoReader.NoteObject(a, b); }
                // Read with ReadUInt32 to match the unsigned WriteUInt32 used for count.
                uint num16 = b.ReadUInt32();
                a.count = num16;
            }
            
        }
        if(a == null) {
            a = new PBMessage.GM_EliteFBs();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// The message holds only the entryInfo list, so an object whose list is null or empty encodes
    /// as nothing but its extension data.
    /// </summary>
    private static void Write(PBMessage.GM_EnterScene a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_EnterScene)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_EnterScene), a.GetType());
        }
        List<PBMessage.GM_RoleEntryInfo> list = a.entryInfo;
        if(list != null) {
            foreach(var item in list) {
                // Every element gets its own field-1 header and length-delimited body, header byte
                // (1 << 3) | 2 = 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, b); var tok = ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoWriter.EndSubItem(tok, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// An input with no field 1 still returns a new GM_EnterScene through the fallback after the
    /// loop.
    /// </summary>
    private static PBMessage.GM_EnterScene Read(PBMessage.GM_EnterScene a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            if(num != 1) {
                if(a == null) { a = new PBMessage.GM_EnterScene(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_EnterScene(); ProtoReader.NoteObject(a, b); }
                List<PBMessage.GM_RoleEntryInfo> list = a.entryInfo;
                if(list == null) list = new List<PBMessage.GM_RoleEntryInfo>();
                // The cast on null picks the GM_RoleEntryInfo overload of Read; adjacent field-1
                // items are consumed by the do-while in one pass.
                int num2 = b.FieldNumber; do { var tok = ProtoReader.StartSubItem(b); PBMessage.GM_RoleEntryInfo item = Read((PBMessage.GM_RoleEntryInfo)null, b);
                ProtoReader.EndSubItem(tok, b);
                list.Add(item); } while (b.TryReadFieldHeader(num2));
            }
            
        }
        if(a == null) {
            a = new PBMessage.GM_EnterScene();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// systemid is the only known field and is written as field 1 even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_EnterSystemData a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_EnterSystemData)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_EnterSystemData), a.GetType());
        }
        int num = a.systemid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_EnterSystemData Read(PBMessage.GM_EnterSystemData a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // Any field other than 1 goes to extension data, so a newer sender's extra fields are
            // kept.
            if(num != 1) {
                if(a == null) { a = new PBMessage.GM_EnterSystemData(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_EnterSystemData(); ProtoReader.NoteObject(a, b); }
                int num2 = b.ReadInt32();
                a.systemid = num2;
            }
            
        }
        if(a == null) {
            a = new PBMessage.GM_EnterSystemData();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// holepos is field 1 and skillid field 2, and both are written even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_Equip_ActiveSkill_Request a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_Equip_ActiveSkill_Request)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_Equip_ActiveSkill_Request), a.GetType());
        }
        int num = a.holepos;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        int num2 = a.skillid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b); ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_Equip_ActiveSkill_Request Read(PBMessage.GM_Equip_ActiveSkill_Request a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // With two fields the nesting sends unknown numbers to extension data, then field 2 to
            // skillid, then field 1 to holepos.
            if(num != 1) { if(num != 2) {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Request(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Request(); ProtoReader.NoteObject(a, b); }
                int num4 = b.ReadInt32();
                a.skillid = num4;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Request(); ProtoReader.NoteObject(a, b); }
                int num5 = b.ReadInt32();
                a.holepos = num5;
            }
            
        }
        if(a == null) {
            a = new PBMessage.GM_Equip_ActiveSkill_Request();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// result takes field 1, so holepos and skillid sit at fields 2 and 3 here rather than 1 and 2
    /// as in the request; the two layouts cannot be decoded with each other's Read.
    /// </summary>
    private static void Write(PBMessage.GM_Equip_ActiveSkill_Return a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_Equip_ActiveSkill_Return)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_Equip_ActiveSkill_Return), a.GetType());
        }
        int num = a.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt32(num, b);
        int num2 = a.holepos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b); ProtoWriter.WriteInt32(num2, b);
        int num3 = a.skillid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); ProtoWriter.WriteInt32(num3, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_Equip_ActiveSkill_Return Read(PBMessage.GM_Equip_ActiveSkill_Return a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            // Three nested tests: unknown numbers first, then fields 3 (skillid), 2 (holepos) and
            // 1 (result).
            if(num != 1) { if(num != 2) { if(num != 3) {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Return(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Return(); ProtoReader.NoteObject(a, b); }
                int num4 = b.ReadInt32();
                a.skillid = num4;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Return(); ProtoReader.NoteObject(a, b); }
                int num5 = b.ReadInt32();
                a.holepos = num5;
            }

            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_ActiveSkill_Return(); ProtoReader.NoteObject(a, b); }
                int num6 = b.ReadInt32();
                a.result = num6;
            }
            
        }
        if(a == null) {
            a = new PBMessage.GM_Equip_ActiveSkill_Return();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// equipgmid is a 64-bit value written as a varint: a value of 1 takes one byte after the 0x08
    /// header, while any negative value takes ten bytes.
    /// </summary>
    private static void Write(PBMessage.GM_Equip_Enchant_Advance_Request a, ProtoWriter b) {
        if(a.GetType()!=typeof(PBMessage.GM_Equip_Enchant_Advance_Request)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_Equip_Enchant_Advance_Request), a.GetType());
        }
        long num = a.equipgmid;
        // Always written, so a zero equipgmid still produces the header and one zero byte.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b); ProtoWriter.WriteInt64(num, b);
        ProtoWriter.AppendExtensionData(a, b);
    }
    private static PBMessage.GM_Equip_Enchant_Advance_Request Read(PBMessage.GM_Equip_Enchant_Advance_Request a, ProtoReader b) {
        int num;
        while((num = b.ReadFieldHeader()) > 0) {
            if(num != 1) {
                if(a == null) { a = new PBMessage.GM_Equip_Enchant_Advance_Request(); ProtoReader.NoteObject(a, b); }
                b.AppendExtensionData(a);
            }
            else {
                if(a == null) { a = new PBMessage.GM_Equip_Enchant_Advance_Request(); ProtoReader.NoteObject(a, b); }
                // ReadInt64 mirrors WriteInt64, so the full 64-bit value is restored into
                // equipgmid.
                long num2 = b.ReadInt64();
                a.equipgmid = num2;
            }
            
        }
        // An empty request still returns a new object, leaving equipgmid at whatever a new
        // instance starts with.
        if(a == null) {
            a = new PBMessage.GM_Equip_Enchant_Advance_Request();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
}
