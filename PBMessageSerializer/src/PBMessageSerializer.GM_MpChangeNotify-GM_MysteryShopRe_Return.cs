/*
 * Converts several PBMessage types to and from the protobuf wire format, with one Write and one
 * Read overload per type, picked by overload resolution on the static argument type. Write first
 * checks the exact runtime type. It then emits each field with its header in ascending
 * field-number order, nests child messages as length-delimited sub-items through the child type's
 * own Write overload, and finally appends any retained unknown fields. Read loops over field
 * headers until the reader reports none left, creating the instance lazily and registering it with
 * the reader. It routes unrecognised field numbers into the instance's extension data so a later
 * Write can emit them again. Passing a non-null instance to Read merges the incoming fields into
 * that object instead of building a new one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Decodes fields 1 to 3 as varint int32 values into roleId, roleType and mpChange. If the same
    /// scalar field appears twice, the later value overwrites the earlier one.
    /// </summary>
    private static PBMessage.GM_MpChangeNotify Read(PBMessage.GM_MpChangeNotify instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop. Any positive result is the field number of the next record.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        // Whichever field arrives first must create the object, so every case
                        // repeats this guard. NoteObject registers the new object with the reader
                        // before any value is stored on it.
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MpChangeNotify()), source);
                        int val = source.ReadInt32();
                        instance.roleId = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MpChangeNotify()), source);
                        int val = source.ReadInt32();
                        instance.roleType = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MpChangeNotify()), source);
                        // Example: bytes 0x18 0x05 decode as header (3 << 3) | 0, which is field 3
                        // with wire type varint. That selects this case, and mpChange becomes 5.
                        int val = source.ReadInt32();
                        instance.mpChange = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MpChangeNotify()), source);
                        // An unrecognised field number, such as field 4 here, is kept in the
                        // instance's extension data rather than dropped. A later Write appends it
                        // unchanged.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        // A zero-length message never enters the loop, so this still returns a fresh instance with
        // default values rather than null.
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MpChangeNotify()), source);
        // The returned object is the caller's instance when one was passed in, otherwise the one
        // created above.
        return instance;
    }
    /// <summary>
    /// Writes m_result, count, amount and typeid as fields 1 to 4. Each is written even when it is
    /// zero, so a default instance still produces eight bytes: four one-byte headers and four zero
    /// values.
    /// </summary>
    private static void Write(PBMessage.GM_MultiUseReturn instance, ProtoWriter dest)
    {
        // Only the exact type is accepted: an instance of a subclass throws through
        // ThrowUnexpectedSubtype, because this method knows only the base type's fields. A null
        // instance fails here with a NullReferenceException.
        if (instance.GetType() != typeof(PBMessage.GM_MultiUseReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MultiUseReturn), instance.GetType());
        {
            int val = instance.m_result;
            // A header is the field number shifted left by three bits, combined with the wire
            // type. Field 1 as Variant is therefore the single byte 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Values are written as plain varints, not zigzag. So m_result = 3 becomes 0x08 0x03,
            // while a negative value is sign-extended and takes ten bytes.
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.amount;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.typeid;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        // Unknown fields collected by Read are appended after all the known fields, so a message
        // can round-trip fields this code does not model.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 4 back into m_result, count, amount and typeid, using the same lazy-create
    /// and extension-data pattern as the other Read overloads.
    /// </summary>
    private static PBMessage.GM_MultiUseReturn Read(PBMessage.GM_MultiUseReturn instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
                        int val = source.ReadInt32();
                        instance.m_result = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
                        int val = source.ReadInt32();
                        instance.count = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
                        int val = source.ReadInt32();
                        instance.amount = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
                        int val = source.ReadInt32();
                        instance.typeid = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
                        // An unrecognised field is preserved here so the matching Write can
                        // reproduce it.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        // Empty input yields a default GM_MultiUseReturn, never null.
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MultiUseReturn()), source);
        return instance;
    }
    /// <summary>
    /// Writes a message that mixes scalar ints, an optional nested message (field 2), an optional
    /// string (field 6) and a repeated nested message (field 9), in field order 1 to 9.
    /// </summary>
    private static void Write(PBMessage.GM_MyGang instance, ProtoWriter dest)
    {
        // Same exact-type rule as the other writers: subclasses throw, and a null instance fails
        // at GetType.
        if (instance.GetType() != typeof(PBMessage.GM_MyGang))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MyGang), instance.GetType());
        {
            int val = instance.roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        // tmp and token are declared once; token is reused later for every element of roles.
        PBMessage.GM_GangInfo tmp;
        SubItemToken token;
        // When baseInfo is null, field 2 is left out entirely, so a reader merging into an
        // existing object keeps that object's baseInfo.
        if ((tmp = instance.baseInfo) != null)
        {
            // WireType.String means length-delimited. The header for field 2 is (2 << 3) | 2 =
            // 0x12.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can put the
            // nested bytes' length before them. The two calls must be paired through the same
            // token, with the GM_GangInfo Write call between them.
            token = ProtoWriter.StartSubItem(tmp, dest);
            Write(tmp, dest);
            ProtoWriter.EndSubItem(token, dest);
        };
        {
            int val = instance.pow;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.richies;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.hisRichies;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        string tmp0;
        // Only a null notice is skipped. An empty string is still written, as header 0x32 followed
        // by a zero length byte.
        if ((tmp0 = instance.notice) != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(tmp0, dest);
        };
        {
            int val = instance.exp;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.nextExp;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        List<PBMessage.GM_GangRole> lst1;
        // Each element of roles becomes its own field 9 record with header (9 << 3) | 2 = 0x4A,
        // not a packed block. An empty list writes nothing, the same as a null one.
        if ((lst1 = instance.roles) != null)
        {
            foreach (var tmp1 in lst1)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                token = ProtoWriter.StartSubItem(tmp1, dest);
                Write(tmp1, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        };
        // Retained unknown fields follow the nine known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the nine GM_MyGang fields. Field 2 is merged as a nested message, field 6 is read as a
    /// string, and field 9 is read as a run of nested GM_GangRole records.
    /// </summary>
    private static PBMessage.GM_MyGang Read(PBMessage.GM_MyGang instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.roleId = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read's header loop therefore stops at the end of the
                        // child instead of consuming the parent's later fields.
                        var tmp0 = ProtoReader.StartSubItem(source);
                        // The current baseInfo is passed in, so a second field 2 record merges
                        // into the same object instead of replacing it.
                        var tmp1 = Read(instance.baseInfo, source);
                        ProtoReader.EndSubItem(tmp0, source);
                        // Only a non-null result replaces baseInfo.
                        if (tmp1 != null) instance.baseInfo = tmp1;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.pow = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.richies = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.hisRichies = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        // A later field 6 record overwrites an earlier notice.
                        string tmp0;
                        // Only a non-null string is stored, so a null result leaves any existing
                        // notice unchanged.
                        if ((tmp0 = source.ReadString()) != null)
                            instance.notice = tmp0;
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.exp = val;
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        int val = source.ReadInt32();
                        instance.nextExp = val;
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        // Starts from instance.roles when it already holds a list, so new elements
                        // are added after those already present; otherwise a new list is created.
                        List<PBMessage.GM_GangRole> tmp0 = instance.roles;
                        if (tmp0 == null) tmp0 = new List<PBMessage.GM_GangRole>();
                        // Remembers the current field number (9) so the loop below can test
                        // whether the next header repeats it.
                        int num = source.FieldNumber;
                        // The loop continues only while TryReadFieldHeader finds the same field
                        // number; otherwise it leaves that header for the outer switch. Example:
                        // records 9, 9, 3 add two roles here, and field 3 is then handled by the
                        // outer loop.
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is read with a null instance, so every record yields a
                            // new GM_GangRole rather than merging into the previous one.
                            PBMessage.GM_GangRole item = Read((PBMessage.GM_GangRole)null, source);
                            ProtoReader.EndSubItem(token, source);
                            // Elements are added in wire order.
                            tmp0.Add(item);
                        } while (source.TryReadFieldHeader(num));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
                        // Unknown fields of GM_MyGang are kept as extension data.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MyGang()), source);
        return instance;
    }
    /// <summary>
    /// Writes m_ObjPos and m_ObjId as varint fields 1 and 2, always both. For example, 2 and 7
    /// become 0x08 0x02 0x10 0x07.
    /// </summary>
    private static void Write(PBMessage.GM_MysteryShopBuy_Request instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_MysteryShopBuy_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MysteryShopBuy_Request), instance.GetType());
        {
            int val = instance.m_ObjPos;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_ObjId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 and 2 back into m_ObjPos and m_ObjId; any other field number goes to
    /// extension data.
    /// </summary>
    private static PBMessage.GM_MysteryShopBuy_Request Read(PBMessage.GM_MysteryShopBuy_Request instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Request()), source);
                        int val = source.ReadInt32();
                        instance.m_ObjPos = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Request()), source);
                        int val = source.ReadInt32();
                        instance.m_ObjId = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Request()), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Request()), source);
        return instance;
    }
    /// <summary>
    /// Writes the single m_Result field. For example, 1 becomes 0x08 0x01, and a zero result is
    /// still written as 0x08 0x00.
    /// </summary>
    private static void Write(PBMessage.GM_MysteryShopBuy_Return instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_MysteryShopBuy_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MysteryShopBuy_Return), instance.GetType());
        {
            int val = instance.m_Result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into m_Result, with the same empty-input and unknown-field handling as the
    /// other readers.
    /// </summary>
    private static PBMessage.GM_MysteryShopBuy_Return Read(PBMessage.GM_MysteryShopBuy_Return instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Return()), source);
                        int val = source.ReadInt32();
                        instance.m_Result = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Return()), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopBuy_Return()), source);
        return instance;
    }
    /// <summary>
    /// Writes three scalar counters as fields 1 to 3, then each entry of m_MysteryShopObjInfo as a
    /// separate nested field 4 record.
    /// </summary>
    private static void Write(PBMessage.GM_MysteryShopInfo_Return instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_MysteryShopInfo_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MysteryShopInfo_Return), instance.GetType());
        {
            int val = instance.m_leftcount;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_lefttime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_count;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        List<PBMessage.GM_MysteryShopObjInfo> lst4;
        if ((lst4 = instance.m_MysteryShopObjInfo) != null)
        {
            foreach (var tmp4 in lst4)
            {
                // Header for each entry is (4 << 3) | 2 = 0x22, repeated once per element.
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                // The token comes from StartSubItem and must go back to EndSubItem after the
                // GM_MysteryShopObjInfo Write call.
                SubItemToken token = ProtoWriter.StartSubItem(tmp4, dest);
                Write(tmp4, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        };
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 3 as scalars and collects runs of field 4 records into a list of
    /// GM_MysteryShopObjInfo.
    /// </summary>
    private static PBMessage.GM_MysteryShopInfo_Return Read(PBMessage.GM_MysteryShopInfo_Return instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
                        int val = source.ReadInt32();
                        instance.m_leftcount = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
                        int val = source.ReadInt32();
                        instance.m_lefttime = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
                        int val = source.ReadInt32();
                        instance.m_count = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
                        // Starts from the existing m_MysteryShopObjInfo list when there is one, so
                        // elements from several runs of field 4 accumulate.
                        List<PBMessage.GM_MysteryShopObjInfo> tmp4 = instance.m_MysteryShopObjInfo;
                        if (tmp4 == null) tmp4 = new List<PBMessage.GM_MysteryShopObjInfo>();
                        // FieldNumber is 4 here. The do/while keeps reading elements while the
                        // following headers repeat field 4, and leaves any other header for the
                        // outer loop.
                        int num = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each element is decoded by the GM_MysteryShopObjInfo Read overload
                            // with a null instance, so that overload creates the object.
                            PBMessage.GM_MysteryShopObjInfo item = Read((PBMessage.GM_MysteryShopObjInfo)null, source);
                            ProtoReader.EndSubItem(token, source);
                            tmp4.Add(item);
                        } while (source.TryReadFieldHeader(num));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopInfo_Return()), source);
        return instance;
    }
    /// <summary>
    /// Writes seven int fields, 1 to 7, unconditionally. A default entry therefore produces
    /// fourteen bytes: seven headers from 0x08 to 0x38, each followed by 0x00.
    /// </summary>
    private static void Write(PBMessage.GM_MysteryShopObjInfo instance, ProtoWriter dest)
    {
        // This writer is reached once per list element from the GM_MysteryShopInfo_Return Write. A
        // subclass element throws here.
        if (instance.GetType() != typeof(PBMessage.GM_MysteryShopObjInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MysteryShopObjInfo), instance.GetType());
        {
            int val = instance.m_objpos;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_objid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_objbuy;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_objectid;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_objectnum;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_price;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        {
            int val = instance.m_costid;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the seven int fields of one entry. When called for a list element, the reader's
    /// sub-item limit ends the loop at the element's last byte.
    /// </summary>
    private static PBMessage.GM_MysteryShopObjInfo Read(PBMessage.GM_MysteryShopObjInfo instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_objpos = val;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_objid = val;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_objbuy = val;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_objectid = val;
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_objectnum = val;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_price = val;
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        int val = source.ReadInt32();
                        instance.m_costid = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
                        // Unknown fields inside an entry are kept on that entry's own extension
                        // data.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        // A zero-length element still becomes a default entry, so the caller's list never gets a
        // null from this method.
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopObjInfo()), source);
        return instance;
    }
    /// <summary>
    /// Writes the single m_Result field as varint field 1, followed by any retained unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_MysteryShopRe_Return instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_MysteryShopRe_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MysteryShopRe_Return), instance.GetType());
        {
            int val = instance.m_Result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        };
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into m_Result; a repeated field 1 leaves the last value.
    /// </summary>
    private static PBMessage.GM_MysteryShopRe_Return Read(PBMessage.GM_MysteryShopRe_Return instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopRe_Return()), source);
                        int val = source.ReadInt32();
                        instance.m_Result = val;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopRe_Return()), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        // With no fields present, a default GM_MysteryShopRe_Return is created and returned.
        if (instance == null)
            ProtoReader.NoteObject((instance = new PBMessage.GM_MysteryShopRe_Return()), source);
        return instance;
    }
}
