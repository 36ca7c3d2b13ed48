/*
 * Maps a group of protobuf message classes to and from the protobuf wire format as part of a
 * protobuf-net TypeModel, with one static Write and one Read overload per class. Each Write checks
 * the object's exact runtime type, emits its fields in ascending field-number order as varints or
 * length-prefixed sub-messages, then re-emits any unknown fields kept from an earlier read. Each
 * Read loops over field headers until the reader reports none left, creates the target object on
 * the first field it sees, dispatches on the field number and hands unrecognised fields to
 * extension storage. Lists call the element type's own Write or Read between StartSubItem and
 * EndSubItem calls, so those pairs must stay balanced and in order.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_ReturnSelfInfo from the current message: field 1 is Place, 2 Score, 3 kill, 4
    /// die, 5 totalkill, 6 totaldie and 7 onlinepeople. The nested ifs act as a switch on the field
    /// number, and each branch reads exactly one value so the reader stays aligned on the next
    /// header. When obj is passed in, fields are merged into it, and a field that occurs twice
    /// keeps its last value.
    /// </summary>
    private static GM_ReturnSelfInfo Read(GM_ReturnSelfInfo obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; otherwise it returns the positive field number of the next field.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Shared by the unsigned branches; each branch assigns it just before use, so no value
            // carries over between fields.
            uint num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        // An unknown field number, for example 9, is not dropped
                                        // but stored on the object through AppendExtensionData, so
                                        // a later Write of the same object can send it back out
                                        // unchanged.
                                        if (obj == null)
                                        {
                                            // The object is created lazily on the first field so
                                            // that a caller-supplied instance is reused;
                                            // NoteObject registers the new instance with the
                                            // reader before any data is stored in it. Every branch
                                            // below repeats this pattern.
                                            obj = new GM_ReturnSelfInfo();
                                            ProtoReader.NoteObject(obj, reader);
                                        }
                                        reader.AppendExtensionData(obj);
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            obj = new GM_ReturnSelfInfo();
                                            ProtoReader.NoteObject(obj, reader);
                                        }
                                        num2 = reader.ReadUInt32();
                                        obj.onlinepeople = num2;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        obj = new GM_ReturnSelfInfo();
                                        ProtoReader.NoteObject(obj, reader);
                                    }
                                    num2 = reader.ReadUInt32();
                                    obj.totaldie = num2;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    obj = new GM_ReturnSelfInfo();
                                    ProtoReader.NoteObject(obj, reader);
                                }
                                num2 = reader.ReadUInt32();
                                obj.totalkill = num2;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                obj = new GM_ReturnSelfInfo();
                                ProtoReader.NoteObject(obj, reader);
                            }
                            num2 = reader.ReadUInt32();
                            obj.die = num2;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obj = new GM_ReturnSelfInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        num2 = reader.ReadUInt32();
                        obj.kill = num2;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_ReturnSelfInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Score is the only signed field of this message and is read with ReadInt32,
                    // so a negative value, which arrives as a ten-byte varint, comes back
                    // negative; every other field here uses ReadUInt32.
                    int num3 = reader.ReadInt32();
                    obj.Score = num3;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                num2 = reader.ReadUInt32();
                obj.Place = num2;
            }
        }
        // An empty message has no field headers, so the loop never runs; this branch then returns
        // a fresh object with every field at its default rather than null.
        if (obj == null)
        {
            obj = new GM_ReturnSelfInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes GM_ReturnStart3V3 as a single varint field 1 holding result. The field is written
    /// even when result is 0, so an all-default message still produces two bytes: header 0x08 ((1
    /// &lt;&lt; 3) | 0) and value 0x00.
    /// </summary>
    private static void Write(GM_ReturnStart3V3 obj, ProtoWriter writer)
    {
        // Only the exact class is serialised; a derived instance is rejected by
        // ThrowUnexpectedSubtype instead of being written with its extra members silently lost.
        // obj must not be null, because GetType is called on it.
        if (obj.GetType() != typeof(GM_ReturnStart3V3))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_ReturnStart3V3), obj.GetType());
        }
        uint result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(result, writer);
        // Writes back, after the known fields, the unknown fields that AppendExtensionData stored
        // on this object during an earlier Read.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into result and keeps any other field number as extension data; an empty
    /// message still yields a new object with result 0.
    /// </summary>
    private static GM_ReturnStart3V3 Read(GM_ReturnStart3V3 obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    obj = new GM_ReturnStart3V3();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_ReturnStart3V3();
                    ProtoReader.NoteObject(obj, reader);
                }
                uint num2 = reader.ReadUInt32();
                obj.result = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_ReturnStart3V3();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Unlike the messages that write every field, each field here is skipped when it holds 0, so a
    /// GM_Reward with all defaults encodes only its extension data. Example: activityid 5,
    /// giftbagid 0 and flag 1 give the bytes 08 05 18 01, with no field 2 at all.
    /// </summary>
    private static void Write(GM_Reward obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_Reward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_Reward), obj.GetType());
        }
        int num = obj.activityid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        // giftbagid is 64-bit and goes out through WriteInt64; its header for field 2 as a varint
        // is (2 << 3) | 0 = 0x10.
        long num2 = obj.giftbagid;
        if (num2 != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num2, writer);
        }
        int num3 = obj.flag;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads activityid (1), giftbagid (2) and flag (3). A field absent from the data leaves the
    /// value obj already held, which for a new object is the default 0, so the zero-skipping in
    /// Write round-trips to the same values.
    /// </summary>
    private static GM_Reward Read(GM_Reward obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            obj = new GM_Reward();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obj = new GM_Reward();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        int num2 = reader.ReadInt32();
                        obj.flag = num2;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_Reward();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Field 2 is read as a 64-bit value to match the WriteInt64 used for it in
                    // Write.
                    long num3 = reader.ReadInt64();
                    obj.giftbagid = num3;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_Reward();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.activityid = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_Reward();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 8 in order. The scalar fields 1 to 3 and 5 to 7 are omitted when 0, while
    /// giftbag_objid in field 8 is always written, even as 0. The list objs goes out as repeated
    /// field 4, one length-prefixed entry per element.
    /// </summary>
    private static void Write(GM_RewardInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardInfo), obj.GetType());
        }
        int num = obj.gold;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.money;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.exp;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        // A null list and an empty list both write nothing for field 4, so a reader of the output
        // cannot tell the two apart.
        List<GM_RewardObj> objs = obj.objs;
        if (objs != null)
        {
            foreach (GM_RewardObj gm_RewardObj in objs)
            {
                // Each element gets its own header; field 4 with wire type String
                // (length-delimited) gives (4 << 3) | 2 = 0x22. StartSubItem reserves the length
                // prefix and EndSubItem fills it in after the nested Write has run, so these three
                // calls must stay in this order.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(gm_RewardObj, writer);
                // Resolves to the GM_RewardObj overload below, which writes that element's objid
                // and count inside the sub-item.
                Write(gm_RewardObj, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int num4 = obj.chargecount;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.percentgold;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.percentmoney;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
        // Field 8 has no zero check, so even giftbag_objid = 0 costs two bytes on the wire, 0x40
        // 0x00.
        int num7 = obj.giftbag_objid;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num7, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads gold, money and exp (1 to 3), the repeated objs list (4), then chargecount,
    /// percentgold, percentmoney and giftbag_objid (5 to 8); all scalars are signed 32-bit. Unknown
    /// fields go to extension data as in the other Read methods.
    /// </summary>
    private static GM_RewardInfo Read(GM_RewardInfo obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (obj == null)
                                            {
                                                obj = new GM_RewardInfo();
                                                ProtoReader.NoteObject(obj, reader);
                                            }
                                            reader.AppendExtensionData(obj);
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                obj = new GM_RewardInfo();
                                                ProtoReader.NoteObject(obj, reader);
                                            }
                                            num2 = reader.ReadInt32();
                                            obj.giftbag_objid = num2;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            obj = new GM_RewardInfo();
                                            ProtoReader.NoteObject(obj, reader);
                                        }
                                        num2 = reader.ReadInt32();
                                        obj.percentmoney = num2;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        obj = new GM_RewardInfo();
                                        ProtoReader.NoteObject(obj, reader);
                                    }
                                    num2 = reader.ReadInt32();
                                    obj.percentgold = num2;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    obj = new GM_RewardInfo();
                                    ProtoReader.NoteObject(obj, reader);
                                }
                                num2 = reader.ReadInt32();
                                obj.chargecount = num2;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                obj = new GM_RewardInfo();
                                ProtoReader.NoteObject(obj, reader);
                            }
                            // When obj.objs is already non-null, elements are appended to it, so a
                            // second block of field 4 later in the data extends the list rather
                            // than replacing it.
                            List<GM_RewardObj> list = obj.objs;
                            if (list == null)
                            {
                                list = new List<GM_RewardObj>();
                            }
                            // The current field number, 4 here, is kept so the loop below can
                            // consume consecutive elements of the same field without going back to
                            // the outer dispatch.
                            num2 = reader.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it is field 4
                            // again; for bytes 22 .. 22 .. 28 05, two elements are read here and
                            // the field 5 header (0x28) is left for the outer loop.
                            do
                            {
                                List<GM_RewardObj> list2 = list;
                                // Each element is read inside its own sub-item, so the nested Read
                                // stops at the element's length boundary instead of running on
                                // into the parent's fields. Passing null makes it build a fresh
                                // GM_RewardObj for every element.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                GM_RewardObj gm_RewardObj = Read((GM_RewardObj)null, reader);
                                ProtoReader.EndSubItem(token, reader);

                                list2.Add(gm_RewardObj);
                            }
                            while (reader.TryReadFieldHeader(num2));
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obj = new GM_RewardInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        num2 = reader.ReadInt32();
                        obj.exp = num2;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    num2 = reader.ReadInt32();
                    obj.money = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                num2 = reader.ReadInt32();
                obj.gold = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes objid as field 1 and count as field 2, both unconditionally, so a zero count is still
    /// sent. Example: objid 3 and count 2 give 08 03 10 02. It is called for each element of
    /// GM_RewardInfo.objs, between StartSubItem and EndSubItem.
    /// </summary>
    private static void Write(GM_RewardObj obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardObj))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardObj), obj.GetType());
        }
        int num = obj.objid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads objid (1) and count (2). Called with null from the list loop, it returns a new object
    /// even for an element of length zero, so such an element still adds an entry with both fields
    /// at 0.
    /// </summary>
    private static GM_RewardObj Read(GM_RewardObj obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardObj();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardObj();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    int num2 = reader.ReadInt32();
                    obj.count = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardObj();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.objid = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardObj();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same layout as GM_RewardObj except that count is unsigned and written with WriteUInt32; both
    /// fields are always emitted.
    /// </summary>
    private static void Write(GM_RewardObject obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardObject), obj.GetType());
        }
        int num = obj.objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        uint count = obj.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(count, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 goes to the signed objectid and field 2 to the unsigned count. The read calls match
    /// the Write above, so a count above int.MaxValue, sent as a five-byte varint, is restored
    /// intact.
    /// </summary>
    private static GM_RewardObject Read(GM_RewardObject obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardObject();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardObject();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    uint num2 = reader.ReadUInt32();
                    obj.count = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardObject();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num3 = reader.ReadInt32();
                obj.objectid = num3;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardObject();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes roleId as field 1 and successId as field 2, both always, even when 0.
    /// </summary>
    private static void Write(GM_RewardRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardRequest), obj.GetType());
        }
        int num = obj.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.successId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads roleId (1) and successId (2) as signed 32-bit values; any other field is kept as
    /// extension data.
    /// </summary>
    private static GM_RewardRequest Read(GM_RewardRequest obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardRequest();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardRequest();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    int num2 = reader.ReadInt32();
                    obj.successId = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardRequest();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.roleId = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardRequest();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes successId as field 1 and result as field 2, both always. successId sits in field 1
    /// here but in field 2 of GM_RewardRequest, so bytes from one message read with the other's
    /// method would land in the wrong members.
    /// </summary>
    private static void Write(GM_RewardReturn obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardReturn), obj.GetType());
        }
        int num = obj.successId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads successId (1) and result (2); a missing field leaves the object's existing value,
    /// which for a new object is 0.
    /// </summary>
    private static GM_RewardReturn Read(GM_RewardReturn obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardReturn();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardReturn();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    int num2 = reader.ReadInt32();
                    obj.result = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardReturn();
                    ProtoReader.NoteObject(obj, reader);
                }
                int num2 = reader.ReadInt32();
                obj.successId = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardReturn();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes roleid (1) and count (2) unconditionally, then each entry of tasks as repeated field
    /// 3 through the GM_RewardTaskPack overload of Write. count is written as stored in the object
    /// and is not computed from tasks.
    /// </summary>
    private static void Write(GM_RewardTaskAllPack obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardTaskAllPack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardTaskAllPack), obj.GetType());
        }
        int num = obj.roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        List<GM_RewardTaskPack> tasks = obj.tasks;
        if (tasks != null)
        {
            foreach (GM_RewardTaskPack gm_RewardTaskPack in tasks)
            {
                // Field 3 as a length-delimited sub-message gives header (3 << 3) | 2 = 0x1A; the
                // header, StartSubItem, nested Write and EndSubItem must run in this order so the
                // length prefix covers exactly the element.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(gm_RewardTaskPack, writer);
                Write(gm_RewardTaskPack, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads roleid (1), count (2) and the repeated tasks list (3); the loop reads a consecutive
    /// run of field 3 elements before returning to the outer dispatch.
    /// </summary>
    private static GM_RewardTaskAllPack Read(GM_RewardTaskAllPack obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            obj = new GM_RewardTaskAllPack();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obj = new GM_RewardTaskAllPack();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // When obj.tasks is already non-null, elements are appended to it, so
                        // several separate field 3 blocks in the data extend the same list.
                        List<GM_RewardTaskPack> list = obj.tasks;
                        if (list == null)
                        {
                            list = new List<GM_RewardTaskPack>();
                        }
                        num2 = reader.FieldNumber;
                        do
                        {
                            List<GM_RewardTaskPack> list2 = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The cast to GM_RewardTaskPack is what selects that overload, since a
                            // bare null literal would match every Read overload; passing null also
                            // makes each element a new instance.
                            GM_RewardTaskPack gm_RewardTaskPack = Read((GM_RewardTaskPack)null, reader);
                            ProtoReader.EndSubItem(token, reader);

                            list2.Add(gm_RewardTaskPack);
                        }
                        while (reader.TryReadFieldHeader(num2));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardTaskAllPack();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    num2 = reader.ReadInt32();
                    obj.count = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardTaskAllPack();
                    ProtoReader.NoteObject(obj, reader);
                }
                num2 = reader.ReadInt32();
                obj.roleid = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardTaskAllPack();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes objectid, num and getnum as fields 1 to 3, all unconditionally. Example: objectid 7,
    /// num 10 and getnum 4 give the bytes 08 07 10 0A 18 04.
    /// </summary>
    private static void Write(GM_RewardTaskObject obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RewardTaskObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardTaskObject), obj.GetType());
        }
        int num = obj.objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        int num3 = obj.getnum;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads objectid (1), num (2) and getnum (3) as signed 32-bit values; other fields go to
    /// extension data, and an empty message yields a new object with all three at 0.
    /// </summary>
    private static GM_RewardTaskObject Read(GM_RewardTaskObject obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            obj = new GM_RewardTaskObject();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obj = new GM_RewardTaskObject();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        num2 = reader.ReadInt32();
                        obj.getnum = num2;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obj = new GM_RewardTaskObject();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    num2 = reader.ReadInt32();
                    obj.num = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new GM_RewardTaskObject();
                    ProtoReader.NoteObject(obj, reader);
                }
                num2 = reader.ReadInt32();
                obj.objectid = num2;
            }
        }
        if (obj == null)
        {
            obj = new GM_RewardTaskObject();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
