/*
 * Pairs of static Write and Read methods turn PBMessage classes into protobuf wire data and back,
 * using protobuf-net's ProtoWriter and ProtoReader. Each Write throws if it is given a subclass,
 * then emits the known fields in ascending field-number order as varints, strings or
 * length-delimited sub-messages, and ends by re-emitting any unknown fields stored on the object.
 * Each Read loops over field headers until the reader reports the end of the message and branches
 * on the field number. It creates the target object lazily, registers it with the reader, and
 * keeps unrecognised fields as extension data. List fields recurse into the overload for the
 * element type, with each element framed by a sub-item token.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Encodes a GM_RewardTaskPack as fields 1, 2, 3, 5, 6, 7 and 8. Fields 1 and 8 are always
    /// written, fields 2, 3, 5 and 6 only when non-zero, and field 7 once per list element.
    /// </summary>
    private static void Write(GM_RewardTaskPack a, ProtoWriter b)
    {
        // Only the exact type is accepted, so a derived instance throws instead of losing its
        // extra members silently. A null argument fails here with a NullReferenceException from
        // GetType.
        if (a.GetType() != typeof(GM_RewardTaskPack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RewardTaskPack), a.GetType());
        }
        // The task id is written even when it is zero, so a zero id still costs two bytes on the
        // wire: header 0x08, which is field 1 shifted left three bits with wire type 0, followed
        // by value 0x00.
        int num = a.taskid;
        // WriteInt32 follows the protobuf int32 rule, so a negative value is sign-extended and
        // takes ten varint bytes, while a value from 0 to 127 takes one.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        // A zero star is left out entirely. Read then never touches the field, so after a round
        // trip it holds whatever the new object's constructor gives it.
        int num2 = a.star;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(num2, b);
        }
        int num3 = a.reward;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        // Flag uses field number 5 and this message has no field 4. When reading, a field-4 entry
        // from the stream falls through to the extension-data branch.
        int num4 = a.flag;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(num4, b);
        }
        int num5 = a.time;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(num5, b);
        }
        // A null list and an empty list both write nothing, so the reader cannot tell them apart.
        // Each element gets its own header, which is the unpacked repeated form. Example: two
        // elements produce two 0x3A headers (7 shifted left three bits, plus wire type 2), each
        // followed by a length and that element's bytes.
        List<GM_RewardTaskObject> objects = a.objects;
        if (objects != null)
        {
            using (List<GM_RewardTaskObject>.Enumerator enumerator = objects.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GM_RewardTaskObject instance = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                    // StartSubItem and EndSubItem must be called as a matching pair around the
                    // nested Write, because the token lets the writer fill in the element's length
                    // prefix once its body is known. Nesting them in a different order corrupts
                    // the framing.
                    SubItemToken token = ProtoWriter.StartSubItem(instance, b);
                    PBMessageSerializer.Write(instance, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
        }
        // Position is always written, as field 8 with header byte 0x40, even when it is zero.
        int position = a.position;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoWriter.WriteInt32(position, b);
        // Unknown fields that a previous Read kept on the object are emitted last, after all known
        // fields, so data from a newer schema survives a decode-and-re-encode.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes fields into a, or into a new GM_RewardTaskPack when a is null, and returns that
    /// object. Scalar fields overwrite, so when the same field number appears twice the later value
    /// wins.
    /// </summary>
    private static GM_RewardTaskPack Read(GM_RewardTaskPack a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the message or of the current sub-item, which
        // stops the loop. Field numbers are always positive, so any real field keeps it running.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // This one local is reused as scratch for every int32 value and, in the list branch,
            // for the field number, so its name says nothing about the field being read.
            int position;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 5)
                        {
                            if (num != 6)
                            {
                                if (num != 7)
                                {
                                    if (num != 8)
                                    {
                                        // Each branch creates the instance only on first need, so
                                        // a caller-supplied object is updated in place and never
                                        // replaced.
                                        if (a == null)
                                        {
                                            GM_RewardTaskPack gm_RewardTaskPack = new GM_RewardTaskPack();
                                            // NoteObject registers the new instance with the
                                            // reader before any of its fields are filled, so that
                                            // the reader's object tracking can link to it.
                                            ProtoReader.NoteObject(gm_RewardTaskPack, b);
                                            a = gm_RewardTaskPack;
                                        }
                                        // Any field number not handled above is stored raw on the
                                        // object. The matching Write call to AppendExtensionData
                                        // then puts it back on the wire.
                                        b.AppendExtensionData(a);
                                        continue;
                                    }
                                    if (a == null)
                                    {
                                        GM_RewardTaskPack gm_RewardTaskPack2 = new GM_RewardTaskPack();
                                        ProtoReader.NoteObject(gm_RewardTaskPack2, b);
                                        a = gm_RewardTaskPack2;
                                    }
                                    // A later field-8 entry in the same stream overwrites this
                                    // value.
                                    position = b.ReadInt32();
                                    a.position = position;
                                    continue;
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        GM_RewardTaskPack gm_RewardTaskPack3 = new GM_RewardTaskPack();
                                        ProtoReader.NoteObject(gm_RewardTaskPack3, b);
                                        a = gm_RewardTaskPack3;
                                    }
                                    // A null list is replaced with a new empty one before the
                                    // elements are decoded into it.
                                    List<GM_RewardTaskObject> list = a.objects;
                                    if (list == null)
                                    {
                                        list = new List<GM_RewardTaskObject>();
                                    }
                                    // The current field number is kept so that TryReadFieldHeader
                                    // below takes the next header only if it repeats the same
                                    // number, and leaves any other header for the outer loop.
                                    position = b.FieldNumber;
                                    // The outer loop has already used up the first field-7 header,
                                    // so the body runs at least once. Example: for fields 7, 7, 8
                                    // in a row, this loop decodes two elements, sees field 8,
                                    // stops, and the outer loop then reads field 8. Field-7
                                    // entries that appear after other fields are picked up on a
                                    // later pass of the outer loop.
                                    do
                                    {
                                        // StartSubItem reads the element's length prefix and
                                        // limits the reader to that many bytes. The nested Read,
                                        // given null, therefore builds a fresh element from
                                        // exactly those bytes, and EndSubItem checks that the
                                        // limit was reached.
                                        SubItemToken token = ProtoReader.StartSubItem(b);
                                        GM_RewardTaskObject item = PBMessageSerializer.Read((GM_RewardTaskObject)null, b);
                                        ProtoReader.EndSubItem(token, b);
                                        list.Add(item);
                                    }
                                    while (b.TryReadFieldHeader(position));
                                    continue;
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    GM_RewardTaskPack gm_RewardTaskPack4 = new GM_RewardTaskPack();
                                    ProtoReader.NoteObject(gm_RewardTaskPack4, b);
                                    a = gm_RewardTaskPack4;
                                }
                                position = b.ReadInt32();
                                a.time = position;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                GM_RewardTaskPack gm_RewardTaskPack5 = new GM_RewardTaskPack();
                                ProtoReader.NoteObject(gm_RewardTaskPack5, b);
                                a = gm_RewardTaskPack5;
                            }
                            position = b.ReadInt32();
                            a.flag = position;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            GM_RewardTaskPack gm_RewardTaskPack6 = new GM_RewardTaskPack();
                            ProtoReader.NoteObject(gm_RewardTaskPack6, b);
                            a = gm_RewardTaskPack6;
                        }
                        position = b.ReadInt32();
                        a.reward = position;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        GM_RewardTaskPack gm_RewardTaskPack7 = new GM_RewardTaskPack();
                        ProtoReader.NoteObject(gm_RewardTaskPack7, b);
                        a = gm_RewardTaskPack7;
                    }
                    position = b.ReadInt32();
                    a.star = position;
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RewardTaskPack gm_RewardTaskPack8 = new GM_RewardTaskPack();
                    ProtoReader.NoteObject(gm_RewardTaskPack8, b);
                    a = gm_RewardTaskPack8;
                }
                position = b.ReadInt32();
                a.taskid = position;
            }
        }
        // If the stream holds no fields and no object was passed in, a default instance is still
        // created and registered, so this method never returns null.
        if (a == null)
        {
            GM_RewardTaskPack gm_RewardTaskPack9 = new GM_RewardTaskPack();
            ProtoReader.NoteObject(gm_RewardTaskPack9, b);
            a = gm_RewardTaskPack9;
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_Rise. Fields 1 and 2 are always written, field 3 only when non-zero, and the
    /// field-4 string only when it has content.
    /// </summary>
    private static void Write(GM_Rise a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_Rise))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_Rise), a.GetType());
        }
        // Demand type and demand count are written even when zero, each as a varint after its
        // header byte, 0x08 and 0x10.
        int num = a.demandtype;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.demandcount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        // A zero maxcount is omitted, so the decoded object keeps its constructor's value for it.
        int num3 = a.maxcount;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(num3, b);
        }
        string text = a.describe;
        // Null and the empty string are both skipped, so a decoded object cannot show which of the
        // two was sent. In either case it keeps its constructor's describe value.
        if (text != null && text != "")
        {
            // Wire type String here means a length-delimited UTF-8 value: header 0x22 for field 4,
            // then the byte length, then the bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            ProtoWriter.WriteString(text, b);
        }
        // Any extension data kept from an earlier read is written after the known fields.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes a GM_Rise into a, or into a new instance when a is null, using the same lazy-create
    /// and register steps as the other Read methods.
    /// </summary>
    private static GM_Rise Read(GM_Rise a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            // Unhandled field numbers, such as 5 and above, go to extension data
                            // rather than causing an error.
                            if (a == null)
                            {
                                GM_Rise gm_Rise = new GM_Rise();
                                ProtoReader.NoteObject(gm_Rise, b);
                                a = gm_Rise;
                            }
                            b.AppendExtensionData(a);
                        }
                        else
                        {
                            if (a == null)
                            {
                                GM_Rise gm_Rise2 = new GM_Rise();
                                ProtoReader.NoteObject(gm_Rise2, b);
                                a = gm_Rise2;
                            }
                            // The string is assigned only when the reader returns non-null, so a
                            // null result leaves describe as it was.
                            string text = b.ReadString();
                            if (text != null)
                            {
                                a.describe = text;
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            GM_Rise gm_Rise3 = new GM_Rise();
                            ProtoReader.NoteObject(gm_Rise3, b);
                            a = gm_Rise3;
                        }
                        // The shared local num2 is reused for each int32 field, and its value
                        // applies only to the field handled in this branch.
                        int num2 = b.ReadInt32();
                        a.maxcount = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        GM_Rise gm_Rise4 = new GM_Rise();
                        ProtoReader.NoteObject(gm_Rise4, b);
                        a = gm_Rise4;
                    }
                    int num2 = b.ReadInt32();
                    a.demandcount = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    GM_Rise gm_Rise5 = new GM_Rise();
                    ProtoReader.NoteObject(gm_Rise5, b);
                    a = gm_Rise5;
                }
                int num2 = b.ReadInt32();
                a.demandtype = num2;
            }
        }
        // An empty input with a null a still produces a default GM_Rise rather than null.
        if (a == null)
        {
            GM_Rise gm_Rise6 = new GM_Rise();
            ProtoReader.NoteObject(gm_Rise6, b);
            a = gm_Rise6;
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_RiseData: field 1 is the rise level, always written, then one length-delimited
    /// field-2 entry per GM_Rise in the list, each encoded by the GM_Rise overload.
    /// </summary>
    private static void Write(GM_RiseData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RiseData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RiseData), a.GetType());
        }
        int num = a.riseLevel;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        List<GM_Rise> datas = a.datas;
        // A null or empty list emits no field-2 entries. Each list entry is passed to the GM_Rise
        // Write, which calls GetType on it, so a null entry throws.
        if (datas != null)
        {
            using (List<GM_Rise>.Enumerator enumerator = datas.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GM_Rise instance = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    // The token from StartSubItem must go to EndSubItem once the nested write is
                    // done, so that the length prefix in front of the element matches its encoded
                    // size.
                    SubItemToken token = ProtoWriter.StartSubItem(instance, b);
                    PBMessageSerializer.Write(instance, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes a GM_RiseData. Field 2 triggers a run of nested GM_Rise reads, and any other number
    /// besides 1 is kept as extension data.
    /// </summary>
    private static GM_RiseData Read(GM_RiseData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        GM_RiseData gM_RiseData = new GM_RiseData();
                        ProtoReader.NoteObject(gM_RiseData, b);
                        a = gM_RiseData;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        GM_RiseData gM_RiseData2 = new GM_RiseData();
                        ProtoReader.NoteObject(gM_RiseData2, b);
                        a = gM_RiseData2;
                    }
                    List<GM_Rise> list = a.datas;
                    if (list == null)
                    {
                        list = new List<GM_Rise>();
                    }
                    // The field number is kept so that the loop consumes only the consecutive
                    // field-2 headers that follow.
                    int fieldNumber = b.FieldNumber;
                    // Each pass decodes one GM_Rise within the bounds set by its length prefix.
                    // The loop stops when the next header has a different number, or when there
                    // are no more fields.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        GM_Rise item = PBMessageSerializer.Read((GM_Rise)null, b);
                        ProtoReader.EndSubItem(token, b);
                        list.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RiseData gM_RiseData3 = new GM_RiseData();
                    ProtoReader.NoteObject(gM_RiseData3, b);
                    a = gM_RiseData3;
                }
                int num2 = b.ReadInt32();
                a.riseLevel = num2;
            }
        }
        // A message with no fields still yields a registered default instance.
        if (a == null)
        {
            GM_RiseData gM_RiseData4 = new GM_RiseData();
            ProtoReader.NoteObject(gM_RiseData4, b);
            a = gM_RiseData4;
        }
        return a;
    }

    /// <summary>
    /// Encodes the single result code as field 1. It is always written, so a zero result produces
    /// the two bytes 0x08 0x00.
    /// </summary>
    private static void Write(GM_RobGoods_BuyEXV_Return a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_BuyEXV_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_BuyEXV_Return), a.GetType());
        }
        int result = a.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(result, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes field 1 into m_Result, and stores every other field number as extension data on the
    /// object.
    /// </summary>
    private static GM_RobGoods_BuyEXV_Return Read(GM_RobGoods_BuyEXV_Return a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // Any field other than 1 is kept raw, so it is written again if this object is
            // serialised later.
            if (num != 1)
            {
                if (a == null)
                {
                    GM_RobGoods_BuyEXV_Return gM_RobGoods_BuyEXV_Return = new GM_RobGoods_BuyEXV_Return();
                    ProtoReader.NoteObject(gM_RobGoods_BuyEXV_Return, b);
                    a = gM_RobGoods_BuyEXV_Return;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_BuyEXV_Return gM_RobGoods_BuyEXV_Return2 = new GM_RobGoods_BuyEXV_Return();
                    ProtoReader.NoteObject(gM_RobGoods_BuyEXV_Return2, b);
                    a = gM_RobGoods_BuyEXV_Return2;
                }
                int result = b.ReadInt32();
                a.m_Result = result;
            }
        }
        // With no fields in the input and no object passed in, a default instance is created and
        // returned.
        if (a == null)
        {
            GM_RobGoods_BuyEXV_Return gM_RobGoods_BuyEXV_Return3 = new GM_RobGoods_BuyEXV_Return();
            ProtoReader.NoteObject(gM_RobGoods_BuyEXV_Return3, b);
            a = gM_RobGoods_BuyEXV_Return3;
        }
        return a;
    }

    /// <summary>
    /// Encodes four int32 fields, 1 to 4, and writes every one unconditionally. Example: values 2,
    /// 5, 50 and 100 encode as 08 02 10 05 18 32 20 64, eight bytes, because each value is below
    /// 128 and fits in one varint byte.
    /// </summary>
    private static void Write(GM_RobGoods_BuyEXVInfo_Return a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_BuyEXVInfo_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_BuyEXVInfo_Return), a.GetType());
        }
        int num = a.m_NowBuyCount;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.m_MaxBuyCount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        // A negative value here would take ten varint bytes, because protobuf int32 encoding
        // sign-extends to 64 bits.
        int num3 = a.m_BuyNeedDiamond;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(num3, b);
        int num4 = a.m_AddEXV;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(num4, b);
        // Stored unknown fields follow the four known ones.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes fields 1 to 4 into the four counters. A field number outside that range becomes
    /// extension data, and a repeated number keeps its last value.
    /// </summary>
    private static GM_RobGoods_BuyEXVInfo_Return Read(GM_RobGoods_BuyEXVInfo_Return a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        // Both the continue statements and the plain fall-through branches go back
                        // to the loop's header read, so the two forms behave the same.
                        if (num != 4)
                        {
                            if (a == null)
                            {
                                GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return = new GM_RobGoods_BuyEXVInfo_Return();
                                ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return, b);
                                a = gM_RobGoods_BuyEXVInfo_Return;
                            }
                            b.AppendExtensionData(a);
                            continue;
                        }
                        if (a == null)
                        {
                            GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return2 = new GM_RobGoods_BuyEXVInfo_Return();
                            ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return2, b);
                            a = gM_RobGoods_BuyEXVInfo_Return2;
                        }
                        int num2 = b.ReadInt32();
                        a.m_AddEXV = num2;
                        continue;
                    }
                    else
                    {
                        if (a == null)
                        {
                            GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return3 = new GM_RobGoods_BuyEXVInfo_Return();
                            ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return3, b);
                            a = gM_RobGoods_BuyEXVInfo_Return3;
                        }
                        int num2 = b.ReadInt32();
                        a.m_BuyNeedDiamond = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return4 = new GM_RobGoods_BuyEXVInfo_Return();
                        ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return4, b);
                        a = gM_RobGoods_BuyEXVInfo_Return4;
                    }
                    int num2 = b.ReadInt32();
                    a.m_MaxBuyCount = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return5 = new GM_RobGoods_BuyEXVInfo_Return();
                    ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return5, b);
                    a = gM_RobGoods_BuyEXVInfo_Return5;
                }
                int num2 = b.ReadInt32();
                a.m_NowBuyCount = num2;
            }
        }
        // An empty stream still returns a new, registered instance rather than null.
        if (a == null)
        {
            GM_RobGoods_BuyEXVInfo_Return gM_RobGoods_BuyEXVInfo_Return6 = new GM_RobGoods_BuyEXVInfo_Return();
            ProtoReader.NoteObject(gM_RobGoods_BuyEXVInfo_Return6, b);
            a = gM_RobGoods_BuyEXVInfo_Return6;
        }
        return a;
    }

    /// <summary>
    /// Encodes the goods id as field 1, always present, followed by any stored extension data.
    /// </summary>
    private static void Write(GM_RobGoods_Com_Request a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_Com_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_Com_Request), a.GetType());
        }
        // A zero id is still sent explicitly, as 0x08 0x00, so the receiver sees the field even at
        // its default.
        int goodsId = a.m_GoodsId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(goodsId, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes field 1 into m_GoodsId. All other fields become extension data.
    /// </summary>
    private static GM_RobGoods_Com_Request Read(GM_RobGoods_Com_Request a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // Unknown fields are attached to the object, which is created first if the caller
            // passed null.
            if (num != 1)
            {
                if (a == null)
                {
                    GM_RobGoods_Com_Request gM_RobGoods_Com_Request = new GM_RobGoods_Com_Request();
                    ProtoReader.NoteObject(gM_RobGoods_Com_Request, b);
                    a = gM_RobGoods_Com_Request;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_Com_Request gM_RobGoods_Com_Request2 = new GM_RobGoods_Com_Request();
                    ProtoReader.NoteObject(gM_RobGoods_Com_Request2, b);
                    a = gM_RobGoods_Com_Request2;
                }
                int goodsId = b.ReadInt32();
                a.m_GoodsId = goodsId;
            }
        }
        // When the input has no fields, a default request is created and registered so the caller
        // always gets an object.
        if (a == null)
        {
            GM_RobGoods_Com_Request gM_RobGoods_Com_Request3 = new GM_RobGoods_Com_Request();
            ProtoReader.NoteObject(gM_RobGoods_Com_Request3, b);
            a = gM_RobGoods_Com_Request3;
        }
        return a;
    }

    /// <summary>
    /// Encodes three int32 fields, 1 to 3, all written unconditionally, then any stored extension
    /// data.
    /// </summary>
    private static void Write(GM_RobGoods_Com_Return a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_Com_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_Com_Return), a.GetType());
        }
        int result = a.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(result, b);
        // The object id and count are written even when zero, so each costs at least two bytes.
        int objId = a.m_objId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(objId, b);
        int objNum = a.m_objNum;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(objNum, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes fields 1 to 3 into result, object id and object count. Any other number becomes
    /// extension data.
    /// </summary>
    private static GM_RobGoods_Com_Return Read(GM_RobGoods_Com_Return a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (a == null)
                        {
                            GM_RobGoods_Com_Return gM_RobGoods_Com_Return = new GM_RobGoods_Com_Return();
                            ProtoReader.NoteObject(gM_RobGoods_Com_Return, b);
                            a = gM_RobGoods_Com_Return;
                        }
                        b.AppendExtensionData(a);
                    }
                    else
                    {
                        if (a == null)
                        {
                            GM_RobGoods_Com_Return gM_RobGoods_Com_Return2 = new GM_RobGoods_Com_Return();
                            ProtoReader.NoteObject(gM_RobGoods_Com_Return2, b);
                            a = gM_RobGoods_Com_Return2;
                        }
                        int objNum = b.ReadInt32();
                        a.m_objNum = objNum;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        GM_RobGoods_Com_Return gM_RobGoods_Com_Return3 = new GM_RobGoods_Com_Return();
                        ProtoReader.NoteObject(gM_RobGoods_Com_Return3, b);
                        a = gM_RobGoods_Com_Return3;
                    }
                    // The local objNum is reused for every field, so here it holds the field-2
                    // value, which goes to m_objId.
                    int objNum = b.ReadInt32();
                    a.m_objId = objNum;
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_Com_Return gM_RobGoods_Com_Return4 = new GM_RobGoods_Com_Return();
                    ProtoReader.NoteObject(gM_RobGoods_Com_Return4, b);
                    a = gM_RobGoods_Com_Return4;
                }
                // For field 1 the same local carries the result code into m_Result.
                int objNum = b.ReadInt32();
                a.m_Result = objNum;
            }
        }
        // With no fields and no object passed in, the method still returns a registered default
        // instance.
        if (a == null)
        {
            GM_RobGoods_Com_Return gM_RobGoods_Com_Return5 = new GM_RobGoods_Com_Return();
            ProtoReader.NoteObject(gM_RobGoods_Com_Return5, b);
            a = gM_RobGoods_Com_Return5;
        }
        return a;
    }

    /// <summary>
    /// Encodes the count as field 1, always written, then one length-delimited field-2 entry per
    /// player-info element, each encoded by its own overload.
    /// </summary>
    private static void Write(GM_RobGoods_EntryGoodsUI_Return a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_EntryGoodsUI_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_EntryGoodsUI_Return), a.GetType());
        }
        // m_Count is written independently of the list, and nothing here checks that it matches
        // the number of elements.
        int num = a.m_Count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        List<GM_RobGoods_PlayerInfo> playerInfo = a.m_PlayerInfo;
        // A null or empty list emits nothing for field 2.
        if (playerInfo != null)
        {
            using (List<GM_RobGoods_PlayerInfo>.Enumerator enumerator = playerInfo.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GM_RobGoods_PlayerInfo instance = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    // The start and end of each sub-item are paired around the nested Write so
                    // that each element carries its own length prefix.
                    SubItemToken token = ProtoWriter.StartSubItem(instance, b);
                    PBMessageSerializer.Write(instance, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes field 1 into m_Count and field-2 runs into player-info elements. Any other field
    /// becomes extension data.
    /// </summary>
    private static GM_RobGoods_EntryGoodsUI_Return Read(GM_RobGoods_EntryGoodsUI_Return a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        GM_RobGoods_EntryGoodsUI_Return gM_RobGoods_EntryGoodsUI_Return = new GM_RobGoods_EntryGoodsUI_Return();
                        ProtoReader.NoteObject(gM_RobGoods_EntryGoodsUI_Return, b);
                        a = gM_RobGoods_EntryGoodsUI_Return;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        GM_RobGoods_EntryGoodsUI_Return gM_RobGoods_EntryGoodsUI_Return2 = new GM_RobGoods_EntryGoodsUI_Return();
                        ProtoReader.NoteObject(gM_RobGoods_EntryGoodsUI_Return2, b);
                        a = gM_RobGoods_EntryGoodsUI_Return2;
                    }
                    List<GM_RobGoods_PlayerInfo> list = a.m_PlayerInfo;
                    if (list == null)
                    {
                        list = new List<GM_RobGoods_PlayerInfo>();
                    }
                    // The field number is kept so that TryReadFieldHeader continues only across
                    // consecutive field-2 entries.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        // Each element is read within its own length-limited sub-item, starting
                        // from null so that the nested Read builds a fresh object.
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        GM_RobGoods_PlayerInfo item = PBMessageSerializer.Read((GM_RobGoods_PlayerInfo)null, b);
                        ProtoReader.EndSubItem(token, b);
                        list.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_EntryGoodsUI_Return gM_RobGoods_EntryGoodsUI_Return3 = new GM_RobGoods_EntryGoodsUI_Return();
                    ProtoReader.NoteObject(gM_RobGoods_EntryGoodsUI_Return3, b);
                    a = gM_RobGoods_EntryGoodsUI_Return3;
                }
                int num2 = b.ReadInt32();
                a.m_Count = num2;
            }
        }
        // An empty stream with a null a still yields a default instance.
        if (a == null)
        {
            GM_RobGoods_EntryGoodsUI_Return gM_RobGoods_EntryGoodsUI_Return4 = new GM_RobGoods_EntryGoodsUI_Return();
            ProtoReader.NoteObject(gM_RobGoods_EntryGoodsUI_Return4, b);
            a = gM_RobGoods_EntryGoodsUI_Return4;
        }
        return a;
    }

    /// <summary>
    /// Encodes the maximum and current values as fields 1 and 2, both always written, so a pair of
    /// zeros still costs four bytes: 08 00 10 00.
    /// </summary>
    private static void Write(GM_RobGoods_EXV a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_EXV))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_EXV), a.GetType());
        }
        int num = a.m_MaxEXV;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.m_NowEXV;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Decodes field 1 into m_MaxEXV and field 2 into m_NowEXV. Nothing checks that the current
    /// value stays within the maximum.
    /// </summary>
    private static GM_RobGoods_EXV Read(GM_RobGoods_EXV a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // Field numbers other than 1 and 2 are kept as extension data.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (a == null)
                    {
                        GM_RobGoods_EXV gM_RobGoods_EXV = new GM_RobGoods_EXV();
                        ProtoReader.NoteObject(gM_RobGoods_EXV, b);
                        a = gM_RobGoods_EXV;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if (a == null)
                    {
                        GM_RobGoods_EXV gM_RobGoods_EXV2 = new GM_RobGoods_EXV();
                        ProtoReader.NoteObject(gM_RobGoods_EXV2, b);
                        a = gM_RobGoods_EXV2;
                    }
                    int num2 = b.ReadInt32();
                    a.m_NowEXV = num2;
                }
            }
            else
            {
                if (a == null)
                {
                    GM_RobGoods_EXV gM_RobGoods_EXV3 = new GM_RobGoods_EXV();
                    ProtoReader.NoteObject(gM_RobGoods_EXV3, b);
                    a = gM_RobGoods_EXV3;
                }
                int num2 = b.ReadInt32();
                a.m_MaxEXV = num2;
            }
        }
        // When there are no fields, a new instance is created and registered before it is
        // returned.
        if (a == null)
        {
            GM_RobGoods_EXV gM_RobGoods_EXV4 = new GM_RobGoods_EXV();
            ProtoReader.NoteObject(gM_RobGoods_EXV4, b);
            a = gM_RobGoods_EXV4;
        }
        return a;
    }

    /// <summary>
    /// Encodes four int32 fields, 1 to 4, always written in ascending order, then the stored
    /// extension data.
    /// </summary>
    private static void Write(GM_RobGoods_ExvInfo_Return a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_RobGoods_ExvInfo_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_RobGoods_ExvInfo_Return), a.GetType());
        }
        // Each value goes out as a varint after its header byte (0x08, 0x10, 0x18, 0x20), so small
        // non-negative values take two bytes per field.
        int num = a.m_CostExv;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(num, b);
        int num2 = a.m_ReTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        int num3 = a.m_ReExvCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(num3, b);
        int num4 = a.m_LeftTime;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(num4, b);
        // Extension data is appended last, so unknown fields from an earlier decode come after the
        // four known ones.
        ProtoWriter.AppendExtensionData(a, b);
    }
}
