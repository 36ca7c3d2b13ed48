/*
 * Converts a group of PBMessage types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, using static Read and Write overloads chosen by parameter type.
 * Each Read loops over field headers until the reader returns 0, creates its target object when it
 * first needs one, assigns known fields by number and passes unknown numbers to the object's
 * extension data. Each Write checks the exact runtime type, emits known fields in ascending number
 * order, then appends stored extension data. List members hand every element to the element type's
 * overload inside a length-delimited sub-item, so nested messages go through these same methods.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System;
using global::System.Collections.Generic;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the passed GM_GoldDrop or, when null is passed, builds a new one; fields absent from
    /// the payload keep the value the instance already had.
    /// </summary>
    private static global::PBMessage.GM_GoldDrop Read(global::PBMessage.GM_GoldDrop? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader gives the next field number and 0 at the end of the current message or
        // sub-item, which ends the loop; a field sent twice is assigned twice, so the last
        // occurrence wins.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                // The instance is created on the first field seen rather than before the loop, and
                // NoteObject registers it with the reader right after construction, before any
                // member is assigned.
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
                }
                // Field 1 is a varint read as an unsigned 32-bit value.
                obj.DropID = source.ReadUInt32();
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
                }
                obj.goldCount = source.ReadUInt32();
                break;
            case 3:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
                }
                // Fields 3 and 4 are floats, read with ReadSingle as fixed 32-bit values rather
                // than varints.
                obj.goldposx = source.ReadSingle();
                break;
            case 4:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
                }
                obj.goldposy = source.ReadSingle();
                break;
            // Any other field number is kept rather than dropped: AppendExtensionData stores its
            // raw data on obj, so a later Write for that type can emit it again.
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        // An empty payload never enters the switch, so the object is created here instead; the
        // method therefore never returns null.
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GoldDrop(), source);
        }
        return obj;
    }
    /// <summary>
    /// Emits fields 1 to 11 in ascending order. Each field has its own skip rule rather than one
    /// shared policy, so changing one check changes only what the receiver sees for that field.
    /// </summary>
    private static void Write(global::PBMessage.GM_GooglePlay_Verify_Order obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only an exact type match passes. An instance of a derived class throws, because only
        // this type's fields would be written.
        if (obj.GetType() != typeof(global::PBMessage.GM_GooglePlay_Verify_Order))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GooglePlay_Verify_Order), obj.GetType());
        var tmp0 = obj.googleorderid;
        // Strings 1, 3, 5, 10 and 11 are skipped only when null; an empty string is still written
        // as a header followed by a zero length.
        if (tmp0 != null)
        {
            // The header encodes (field << 3) | wire type, so field 1 with String
            // (length-delimited, type 2) becomes tag byte 10.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
        }
        var tmp1 = obj.platform;
        // platform and appid are written with no check, so a value of 0 still costs a tag byte (16
        // for field 2) and a one-byte zero varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        var tmp2 = obj.channel;
        if (tmp2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        var tmp3 = obj.appid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        var tmp4 = obj.randstr;
        if (tmp4 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        var tmp5 = obj.roleid;
        // roleid, serverid and accountid are left out when they are 0, so a reader of such a
        // payload never assigns those members and they keep their starting values.
        if (!tmp5.Equals(default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        }
        var tmp6 = obj.serverid;
        if (!tmp6.Equals(default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
        }
        var tmp7 = obj.accountid;
        if (!tmp7.Equals(default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
        }
        var tmp8 = obj.orderid;
        // orderid is the only string in this writer also skipped when empty. With orderid = "" and
        // token = "", field 9 is absent while field 11 is still written with length 0.
        if (tmp8 != null && tmp8 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp8, dest);
        }
        var tmp9 = obj.itemid;
        if (tmp9 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp9, dest);
        }
        var tmp10 = obj.token;
        if (tmp10 != null)
        {
            // Field 11 with String gives tag (11 << 3) | 2 = 90, which still fits in one byte
            // because it is below 128.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp10, dest);
        }
        // Unknown fields captured by Read are written after all known fields. A read-then-write
        // round trip keeps them, but they now follow field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Each known field number maps to one member. Wire order does not matter because every case
    /// only assigns; a repeated number overwrites the earlier value.
    /// </summary>
    private static global::PBMessage.GM_GooglePlay_Verify_Order Read(global::PBMessage.GM_GooglePlay_Verify_Order? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    // The string is assigned only when ReadString returns non-null; otherwise the
                    // member keeps its prior value.
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.googleorderid = tmp;
                }
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                // Signed fields use ReadInt32, matching the WriteInt32 calls on the write side for
                // fields 2, 4, 6, 7 and 8.
                obj.platform = source.ReadInt32();
                break;
            case 3:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.channel = tmp;
                }
                break;
            case 4:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                obj.appid = source.ReadInt32();
                break;
            case 5:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.randstr = tmp;
                }
                break;
            case 6:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                obj.roleid = source.ReadInt32();
                break;
            case 7:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                obj.serverid = source.ReadInt32();
                break;
            case 8:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                obj.accountid = source.ReadInt32();
                break;
            case 9:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.orderid = tmp;
                }
                break;
            case 10:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.itemid = tmp;
                }
                break;
            case 11:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.token = tmp;
                }
                break;
            // Unrecognised numbers go to extension data here, as in every Read in this class, so
            // they survive into the next Write.
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        // Reached with obj still null only when the payload held no fields at all; the caller then
        // gets a fresh instance.
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order(), source);
        }
        return obj;
    }
    /// <summary>
    /// m_result (field 2) is the only member written with no check. Every other field is dropped at
    /// its default value, and unlike the request writer above, that includes empty strings for
    /// fields 1, 6 and 7.
    /// </summary>
    private static void Write(global::PBMessage.GM_GooglePlay_Verify_Order_Return obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_GooglePlay_Verify_Order_Return))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GooglePlay_Verify_Order_Return), obj.GetType());
        var tmp0 = obj.googleorderid;
        if (tmp0 != null && tmp0 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
        }
        var tmp1 = obj.m_result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        var tmp2 = obj.roleid;
        if (!tmp2.Equals(default(int)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        }
        var tmp3 = obj.quantity;
        // quantity and gold are compared with default(uint) and written with WriteUInt32. For
        // example, gold = 300 produces tag 40 followed by the varint bytes 0xAC 0x02.
        if (!tmp3.Equals(default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp3, dest);
        }
        var tmp4 = obj.gold;
        if (!tmp4.Equals(default(uint)))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmp4, dest);
        }
        var tmp5 = obj.productid;
        if (tmp5 != null && tmp5 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp5, dest);
        }
        // purchase_date goes out as an opaque string; nothing here parses or checks its format.
        var tmp6 = obj.purchase_date;
        if (tmp6 != null && tmp6 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Because the writer skips defaults, a payload missing fields 3 to 7 leaves those members at
    /// the values the instance starts with.
    /// </summary>
    private static global::PBMessage.GM_GooglePlay_Verify_Order_Return Read(global::PBMessage.GM_GooglePlay_Verify_Order_Return? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.googleorderid = tmp;
                }
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                // m_result is always present in payloads from the matching writer, but this case
                // still only runs when field 2 actually arrives.
                obj.m_result = source.ReadInt32();
                break;
            case 3:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                obj.roleid = source.ReadInt32();
                break;
            case 4:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                // Fields 4 and 5 are read with ReadUInt32, matching the unsigned writer.
                obj.quantity = source.ReadUInt32();
                break;
            case 5:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                obj.gold = source.ReadUInt32();
                break;
            case 6:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.productid = tmp;
                }
                break;
            case 7:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                {
                    var tmp = source.ReadString();
                    if (tmp != null)
                        obj.purchase_date = tmp;
                }
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
                }
                // As in every Read here, unknown fields go to extension data.
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GooglePlay_Verify_Order_Return(), source);
        }
        return obj;
    }
    /// <summary>
    /// Both fields are always emitted. An all-zero message therefore serializes to four bytes, tags
    /// 8 and 16 each followed by a zero varint, plus any stored extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_GotoNextFloor obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_GotoNextFloor))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GotoNextFloor), obj.GetType());
        var tmp0 = obj.floorNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        var tmp1 = obj.sceneId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads floorNum from field 1 and sceneId from field 2. The object is created on the first
    /// field, or at the end if none arrived.
    /// </summary>
    private static global::PBMessage.GM_GotoNextFloor Read(global::PBMessage.GM_GotoNextFloor? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextFloor(), source);
                }
                obj.floorNum = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextFloor(), source);
                }
                obj.sceneId = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextFloor(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextFloor(), source);
        }
        return obj;
    }
    /// <summary>
    /// This message has a single field. sceneID is written even when 0; for example, sceneID = 5
    /// produces the bytes 8, 5 before any extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_GotoNextScene obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_GotoNextScene))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GotoNextScene), obj.GetType());
        var tmp0 = obj.sceneID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A payload holding only unknown fields still yields an instance, with those fields kept in
    /// its extension data.
    /// </summary>
    private static global::PBMessage.GM_GotoNextScene Read(global::PBMessage.GM_GotoNextScene? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextScene(), source);
                }
                obj.sceneID = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextScene(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GotoNextScene(), source);
        }
        return obj;
    }
    /// <summary>
    /// Each list element becomes its own field-1 entry. A null list and an empty list both emit no
    /// bytes, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(global::PBMessage.GM_GroupScoreChange obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_GroupScoreChange))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GroupScoreChange), obj.GetType());
        var tmp0 = obj.teamscore;
        if (tmp0 != null)
        {
            foreach (var item in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited scope and EndSubItem closes it, so the
                // element's length prefix covers exactly what the nested Write emits. The two
                // calls must stay paired around that Write.
                global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Overload resolution on the element's static type picks the matching Write, so
                // elements get that overload's exact-type check and field rules.
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 is the only known field in this message and carries repeated nested entries; every
    /// other number goes to extension data.
    /// </summary>
    private static global::PBMessage.GM_GroupScoreChange Read(global::PBMessage.GM_GroupScoreChange? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GroupScoreChange(), source);
                }
                var tmp0 = obj.teamscore;
                if (tmp0 is null)
                    tmp0 = new global::System.Collections.Generic.List<global::PBMessage.GM_SingleTeam>();
                {
                    // FieldNumber is saved so the loop can keep reading elements while the next
                    // header repeats the same number.
                    int atField = source.FieldNumber;
                    do
                    {
                        // Each pass opens the element's sub-item, reads it with Read(default),
                        // which builds a fresh element, and then calls EndSubItem to step past the
                        // element's length before the next header is read.
                        var tmp1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var item = Read(default(global::PBMessage.GM_SingleTeam), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp1, source);
                        // At the end of each pass, TryReadFieldHeader continues only when the next
                        // header is field 1 again. Any other header ends the loop and goes to the
                        // outer ReadFieldHeader, so field-1 entries that arrive later come back
                        // through this case.
                        tmp0.Add(item);
                    } while (source.TryReadFieldHeader(atField));
                }
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GroupScoreChange(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_GroupScoreChange(), source);
        }
        return obj;
    }
    /// <summary>
    /// guideindex and systemindex are always written as signed varints, even when 0, so both tags
    /// are present in every encoded GM_Guide.
    /// </summary>
    private static void Write(global::PBMessage.GM_Guide obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_Guide))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Guide), obj.GetType());
        var tmp0 = obj.guideindex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        var tmp1 = obj.systemindex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads field 1 into guideindex and field 2 into systemindex. This is also the overload that
    /// GM_Guides uses for each list element.
    /// </summary>
    private static global::PBMessage.GM_Guide Read(global::PBMessage.GM_Guide? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guide(), source);
                }
                obj.guideindex = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guide(), source);
                }
                obj.systemindex = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guide(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guide(), source);
        }
        return obj;
    }
    /// <summary>
    /// count is written first, always, as an unsigned varint. Nothing here ties it to the list, so
    /// it carries whatever value the caller set, independent of how many elements follow.
    /// </summary>
    private static void Write(global::PBMessage.GM_Guides obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_Guides))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Guides), obj.GetType());
        var tmp0 = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, dest);
        var tmp1 = obj.guides;
        if (tmp1 != null)
        {
            foreach (var item in tmp1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // Each GM_Guide element is wrapped in its own length-delimited sub-item under
                // field 2, using the GM_Guide writer shown above.
                global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// count and the guides entries are read independently; nothing here checks that count matches
    /// the number of entries read.
    /// </summary>
    private static global::PBMessage.GM_Guides Read(global::PBMessage.GM_Guides? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guides(), source);
                }
                // count uses ReadUInt32 to match the unsigned writer.
                obj.count = source.ReadUInt32();
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guides(), source);
                }
                var tmp0 = obj.guides;
                if (tmp0 is null)
                    tmp0 = new global::System.Collections.Generic.List<global::PBMessage.GM_Guide>();
                {
                    // As in the list reader above, consecutive field-2 headers are read in one
                    // pass, each element in its own sub-item.
                    int atField = source.FieldNumber;
                    do
                    {
                        var tmp1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // default makes the GM_Guide reader construct a new element instead of
                        // filling an existing one.
                        var item = Read(default(global::PBMessage.GM_Guide), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp1, source);
                        tmp0.Add(item);
                    } while (source.TryReadFieldHeader(atField));
                }
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guides(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_Guides(), source);
        }
        return obj;
    }
    /// <summary>
    /// used and total are always written. A negative value such as used = -1 still goes through
    /// WriteInt32 as a varint, which takes ten bytes in standard protobuf encoding.
    /// </summary>
    private static void Write(global::PBMessage.GM_HardLevelInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_HardLevelInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_HardLevelInfo), obj.GetType());
        var tmp0 = obj.used;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        var tmp1 = obj.total;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads used from field 1 and total from field 2; nothing here checks how the two relate, so
    /// used may exceed total.
    /// </summary>
    private static global::PBMessage.GM_HardLevelInfo Read(global::PBMessage.GM_HardLevelInfo? obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_HardLevelInfo(), source);
                }
                obj.used = source.ReadInt32();
                break;
            case 2:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_HardLevelInfo(), source);
                }
                obj.total = source.ReadInt32();
                break;
            default:
                if (obj is null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_HardLevelInfo(), source);
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj is null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_HardLevelInfo(), source);
        }
        return obj;
    }
    /// <summary>
    /// Writes the inforet list as repeated field 1, one length-delimited sub-item per element, then
    /// stored extension data. With a null or empty list, only the extension data is emitted.
    /// </summary>
    private static void Write(global::PBMessage.GM_HardLevelInfoReturn obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_HardLevelInfoReturn))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_HardLevelInfoReturn), obj.GetType());
        var tmp0 = obj.inforet;
        if (tmp0 != null)
        {
            foreach (var item in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Each element is written by the Write overload for its static type, nested inside
                // the sub-item opened just before it.
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
