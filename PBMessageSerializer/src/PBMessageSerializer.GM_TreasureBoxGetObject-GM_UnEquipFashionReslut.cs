/*
 * Converts a group of protobuf messages to and from the wire format with direct ProtoWriter and
 * ProtoReader calls, as one part of a partial TypeModel. Each Write checks the exact runtime type,
 * emits its fields in ascending field-number order (some always, some only when non-zero), then
 * appends any unknown fields kept from an earlier read. Each Read loops over field headers until
 * the reader returns 0, creates the object on the first field it meets, registers it with
 * NoteObject, and stores unrecognised field numbers as extension data. Nested messages go through
 * the matching Read or Write overload, wrapped in StartSubItem and EndSubItem calls that frame the
 * length-delimited body. Lists of longs are written one header per element but read in both packed
 * and unpacked form.
 */
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads fields 1 to 3 as int32 values and field 4 as repeated nested messages. The caller may
    /// pass an existing instance to merge into or null to get a new one. The method never returns
    /// null, even when the input holds no fields.
    /// </summary>
    private static GM_TreasureBoxGetObject Read(GM_TreasureBoxGetObject obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader decodes the key varint, where key = (field << 3) | wireType, and returns
        // the field number. For example, key byte 0x22 is field 4 with wire type 2
        // (length-delimited). It returns 0 at the end of the stream or at the end of the current
        // sub-item, and that ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is created only once a field arrives. NoteObject runs before any
                    // value is read, so the reader's reference tracking records this same
                    // instance.
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // The value arrives as a varint. For example, 300 is encoded as the bytes AC
                    // 02. If the field appears more than once, the later value overwrites the
                    // earlier one.
                    int result = source.ReadInt32();
                    obj.result = result;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int leftTime = source.ReadInt32();
                    obj.leftTime = leftTime;
                    break;
                }

                case 3:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int whetherFree = source.ReadInt32();
                    obj.whetherFree = whetherFree;
                    break;
                }

                case 4:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<GM_TreasureBoxGetSubObject> list = obj.subObject;
                    if (list == null)
                    {
                        list = new List<GM_TreasureBoxGetSubObject>();
                    }
                    // Saves the current field number so the loop below can keep taking entries
                    // that repeat this same number.
                    int field = source.FieldNumber;
                    // Each pass reads one nested message. TryReadFieldHeader consumes the next
                    // header only when it matches field, so a run of field-4 entries is read here
                    // in one go. Any other header is left for the outer while loop.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read therefore stops at the item's end, and EndSubItem
                        // moves the reader back to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read build a fresh
                        // GM_TreasureBoxGetSubObject for every entry, instead of merging into an
                        // earlier one.
                        GM_TreasureBoxGetSubObject item = Read((GM_TreasureBoxGetSubObject)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // An unknown field number is not an error. Its raw bytes are stored on the
                    // object so that a later Write can emit them again through
                    // AppendExtensionData.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // This runs when the input had no fields at all. A default instance is still created and
        // noted, so callers never receive null.
        if (obj == null)
        {
            obj = new GM_TreasureBoxGetObject();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes objectId as field 1 and objectLevel as field 2 in every case, and number as field 3
    /// only when it is non-zero.
    /// </summary>
    private static void Write(GM_TreasureBoxGetSubObject obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws here, because these
        // hand-written calls would drop any fields the subclass adds.
        if (obj.GetType() != typeof(GM_TreasureBoxGetSubObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TreasureBoxGetSubObject), obj.GetType());
        }
        int objectId = obj.objectId;
        // Field 1 with the Variant wire type gives the key byte 0x08. Both objectId and
        // objectLevel are written even when they are 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(objectId, dest);
        int objectLevel = obj.objectLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(objectLevel, dest);
        int number = obj.number;
        // A zero number is left out of the output entirely. A reader then keeps whatever number
        // the target object already holds.
        if (number != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(number, dest);
        }
        // Unknown fields kept from an earlier Read are written after the known fields, so they
        // survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 3 as int32 values and keeps any other field as extension data. When it is
    /// called from the list loop, the reader is bounded to one sub-item, so the loop stops at that
    /// item's end instead of the end of the stream.
    /// </summary>
    private static GM_TreasureBoxGetSubObject Read(GM_TreasureBoxGetSubObject obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetSubObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int objectId = source.ReadInt32();
                    obj.objectId = objectId;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetSubObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int objectLevel = source.ReadInt32();
                    obj.objectLevel = objectLevel;
                    break;
                }

                case 3:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetSubObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int number = source.ReadInt32();
                    obj.number = number;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxGetSubObject();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Unknown fields inside a nested item are stored on that item, not on the
                    // parent message.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A zero-length sub-item reaches this point with obj still null, and it still yields a
        // default item for the list.
        if (obj == null)
        {
            obj = new GM_TreasureBoxGetSubObject();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Always writes count as field 1, then writes each entry of subBox as a length-delimited field
    /// 2.
    /// </summary>
    private static void Write(GM_TreasureBoxNewInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_TreasureBoxNewInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TreasureBoxNewInfo), obj.GetType());
        }
        int count = obj.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);
        List<GM_TreasureBoxNewSubInfo> subBox = obj.subBox;
        // A null list writes nothing for field 2. An empty list also writes nothing, so a reader
        // cannot tell the two apart.
        if (subBox != null)
        {
            List<GM_TreasureBoxNewSubInfo> list = subBox;
            foreach (GM_TreasureBoxNewSubInfo item in list)
            {
                // Field 2 with the String (length-delimited) wire type gives the key byte 0x12.
                // Every element gets its own header, as protobuf requires for repeated messages.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem reserves space for the length prefix, and EndSubItem fills it in
                // once the nested fields are written. The two calls must stay paired around the
                // inner Write.
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads count from field 1 and the nested entries from field 2, with the same header loop and
    /// sub-item framing used for the other list fields.
    /// </summary>
    private static GM_TreasureBoxNewInfo Read(GM_TreasureBoxNewInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int count = source.ReadInt32();
                    obj.count = count;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // A run of field-2 entries is collected here. Each entry is read inside its
                    // own StartSubItem and EndSubItem pair.
                    List<GM_TreasureBoxNewSubInfo> list = obj.subBox;
                    if (list == null)
                    {
                        list = new List<GM_TreasureBoxNewSubInfo>();
                    }
                    int field = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        GM_TreasureBoxNewSubInfo item = Read((GM_TreasureBoxNewSubInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_TreasureBoxNewInfo();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5 in every case, including zero values, and fields 6 and 7 only when they
    /// are non-zero. Fields keep ascending order, with discount in the middle.
    /// </summary>
    private static void Write(GM_TreasureBoxNewSubInfo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_TreasureBoxNewSubInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TreasureBoxNewSubInfo), obj.GetType());
        }
        int boxType = obj.boxType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(boxType, dest);
        int costType = obj.costType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(costType, dest);
        int costNumber = obj.costNumber;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(costNumber, dest);
        int numberType = obj.numberType;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(numberType, dest);
        float discount = obj.discount;
        // The float uses the Fixed32 wire type, which is four little-endian IEEE 754 bytes. The
        // key is (5 << 3) | 5 = 0x2D.
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(discount, dest);
        int openCount = obj.openCount;
        // A zero openCount is left out. The same applies to leftTime below.
        if (openCount != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(openCount, dest);
        }
        int leftTime = obj.leftTime;
        if (leftTime != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(leftTime, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes one entry of the subBox list. Field 5 must arrive as Fixed32 to match ReadSingle,
    /// and the other fields are varints.
    /// </summary>
    private static GM_TreasureBoxNewSubInfo Read(GM_TreasureBoxNewSubInfo obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int boxType = source.ReadInt32();
                    obj.boxType = boxType;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int costType = source.ReadInt32();
                    obj.costType = costType;
                    break;
                }

                case 3:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int costNumber = source.ReadInt32();
                    obj.costNumber = costNumber;
                    break;
                }

                case 4:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int numberType = source.ReadInt32();
                    obj.numberType = numberType;
                    break;
                }

                case 5:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // ReadSingle reads the four bytes that were written by WriteSingle.
                    float discount = source.ReadSingle();
                    obj.discount = discount;
                    break;
                }

                case 6:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int openCount = source.ReadInt32();
                    obj.openCount = openCount;
                    break;
                }

                case 7:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int leftTime = source.ReadInt32();
                    obj.leftTime = leftTime;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxNewSubInfo();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_TreasureBoxNewSubInfo();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes treasureBoxType as field 1 and numberType as field 2, both every time, with no zero
    /// check.
    /// </summary>
    private static void Write(GM_TreasureBoxOpen obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_TreasureBoxOpen))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TreasureBoxOpen), obj.GetType());
        }
        int treasureBoxType = obj.treasureBoxType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(treasureBoxType, dest);
        int numberType = obj.numberType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(numberType, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads two int32 fields. A message that carries neither field still yields a default
    /// instance.
    /// </summary>
    private static GM_TreasureBoxOpen Read(GM_TreasureBoxOpen obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxOpen();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int treasureBoxType = source.ReadInt32();
                    obj.treasureBoxType = treasureBoxType;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxOpen();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int numberType = source.ReadInt32();
                    obj.numberType = numberType;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureBoxOpen();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_TreasureBoxOpen();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5 as int32 values, then the m_position list as field 6, then fields 7 and
    /// 8. The list sits between them, so field numbers still appear in ascending order.
    /// </summary>
    private static void Write(GM_TreasureData obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_TreasureData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TreasureData), obj.GetType());
        }
        int m_treasureid = obj.m_treasureid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_treasureid, dest);
        int m_player_id = obj.m_player_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_player_id, dest);
        int m_type = obj.m_type;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_type, dest);
        int m_level = obj.m_level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_level, dest);
        int m_state = obj.m_state;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_state, dest);
        List<long> m_position = obj.m_position;
        if (m_position != null)
        {
            List<long> list = m_position;
            // The list is written unpacked, with one Variant header per element. The key for field
            // 6 is 0x30. A null list writes nothing.
            foreach (long item in list)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                // WriteInt64 writes a varint. Negative values take the full 10 bytes.
                ProtoWriter.WriteInt64(item, dest);
            }
        }
        int m_begin_time = obj.m_begin_time;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_begin_time, dest);
        int m_uplevel_time = obj.m_uplevel_time;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_uplevel_time, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the scalar fields directly. Field 6 may arrive in packed or unpacked form, and either
    /// form is accepted.
    /// </summary>
    private static GM_TreasureData Read(GM_TreasureData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_treasureid = source.ReadInt32();
                    obj.m_treasureid = m_treasureid;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_player_id = source.ReadInt32();
                    obj.m_player_id = m_player_id;
                    break;
                }

                case 3:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_type = source.ReadInt32();
                    obj.m_type = m_type;
                    break;
                }

                case 4:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_level = source.ReadInt32();
                    obj.m_level = m_level;
                    break;
                }

                case 5:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_state = source.ReadInt32();
                    obj.m_state = m_state;
                    break;
                }

                case 6:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Field 6 values are collected into list here. Unpacked entries and packed
                    // blocks of field 6 both add to it.
                    List<long> list = obj.m_position;
                    if (list == null)
                    {
                        list = new List<long>();
                    }
                    // The String wire type means a packed block. For example, the values 1 and 2
                    // arrive as 32 02 01 02: the key, the length 2, then one varint for each
                    // value.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes remain inside the packed block, so
                        // every varint in the block is read.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt64());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In unpacked form each value has its own Variant header. The loop keeps
                        // reading while the next header repeats field 6.
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt64());
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    break;
                }

                case 7:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_begin_time = source.ReadInt32();
                    obj.m_begin_time = m_begin_time;
                    break;
                }

                case 8:
                {
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int m_uplevel_time = source.ReadInt32();
                    obj.m_uplevel_time = m_uplevel_time;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_TreasureData();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_TreasureData();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Always writes result as field 1, then writes each long in equipdGmids as its own Variant
    /// field 2, with key byte 0x10.
    /// </summary>
    private static void Write(GM_tSingleResult obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_tSingleResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_tSingleResult), obj.GetType());
        }
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        List<long> equipdGmids = obj.equipdGmids;
        if (equipdGmids != null)
        {
            List<long> list = equipdGmids;
            foreach (long item in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(item, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads result from field 1. Field 2 is a long list accepted in packed or unpacked form.
    /// </summary>
    private static GM_tSingleResult Read(GM_tSingleResult obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_tSingleResult();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int result = source.ReadInt32();
                    obj.result = result;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_tSingleResult();
                        ProtoReader.NoteObject(obj, source);
                    }
                    List<long> list = obj.equipdGmids;
                    if (list == null)
                    {
                        list = new List<long>();
                    }
                    // A packed field 2 arrives with key 0x12 and a length prefix. An unpacked one
                    // arrives with key 0x10 before each value.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt64());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt64());
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_tSingleResult();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_tSingleResult();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes place as field 1 every time, including when it is 0.
    /// </summary>
    private static void Write(GM_UnEquipFashion obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_UnEquipFashion))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_UnEquipFashion), obj.GetType());
        }
        int place = obj.place;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(place, dest);
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the single place field. Any other field number is kept as extension data.
    /// </summary>
    private static GM_UnEquipFashion Read(GM_UnEquipFashion obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashion();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int place = source.ReadInt32();
                    obj.place = place;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashion();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new GM_UnEquipFashion();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Always writes result as field 1. place and grid are written as fields 2 and 3 only when
    /// non-zero.
    /// </summary>
    private static void Write(GM_UnEquipFashionReslut obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_UnEquipFashionReslut))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_UnEquipFashionReslut), obj.GetType());
        }
        int result = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        int place = obj.place;
        // A zero place or grid is left out, so a reader cannot tell a zero value from a field that
        // was never sent.
        if (place != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(place, dest);
        }
        int grid = obj.grid;
        if (grid != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(grid, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads result, place and grid as int32 values. Fields left out by the writer keep whatever
    /// value the target object already holds.
    /// </summary>
    private static GM_UnEquipFashionReslut Read(GM_UnEquipFashionReslut obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashionReslut();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int result = source.ReadInt32();
                    obj.result = result;
                    break;
                }

                case 2:
                {
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashionReslut();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int place = source.ReadInt32();
                    obj.place = place;
                    break;
                }

                case 3:
                {
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashionReslut();
                        ProtoReader.NoteObject(obj, source);
                    }
                    int grid = source.ReadInt32();
                    obj.grid = grid;
                    break;
                }

                default:
                    if (obj == null)
                    {
                        obj = new GM_UnEquipFashionReslut();
                        ProtoReader.NoteObject(obj, source);
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still produces a new GM_UnEquipFashionReslut with its default
        // values.
        if (obj == null)
        {
            obj = new GM_UnEquipFashionReslut();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
