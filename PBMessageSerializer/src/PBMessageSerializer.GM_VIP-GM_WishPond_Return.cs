/*
 * Encodes and decodes a set of VIP and wish-pond message types in the protocol buffers wire
 * format, using protobuf-net's ProtoWriter and ProtoReader primitives. Each Write overload emits a
 * type's known fields in ascending field-number order and then any unknown fields kept on the
 * object. Each Read overload loops over incoming field headers and fills either the instance the
 * caller passes or one it creates the first time a field arrives. Nested messages and list
 * elements are written as length-delimited sub-items. On the reading side they are decoded by
 * calling the element type's Read with null, so every element gets a fresh instance. Unknown
 * fields met while reading are stored on the object through AppendExtensionData, so a message can
 * round-trip fields these methods do not name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf.Meta;

/// <summary>
/// Serializer model that writes and reads the message types of this assembly.
/// </summary>
public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Serializes a GM_VIP into dest. Fields 1 to 3 and 7 are always emitted, even when zero or
    /// false. Fields 4 to 6 are skipped when zero, and 8 and 9 are emitted only when true, so a
    /// reader sees nothing for them and keeps whatever value its instance already holds. Value must
    /// not be null, because GetType is called on it before anything else.
    /// </summary>
    private static void Write(PBMessage.GM_VIP Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIP val = Value;
        // Exact-type check: an instance of a subclass is rejected through ThrowUnexpectedSubtype
        // rather than written with only the base fields, which would drop the subclass's own data
        // without notice.
        if (val.GetType() != typeof(PBMessage.GM_VIP)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIP), val.GetType());
        uint num = val.playerid;
        // The header for field 1 with the Variant wire type is the single byte (1 << 3) | 0 =
        // 0x08, and the value follows as a base-128 varint. So playerid 300 is written as 08 AC
        // 02, and playerid 0 is still written, as 08 00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        uint num2 = val.vipexp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
        uint num3 = val.viplv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        uint num4 = val.onedaycharge;
        // Zero is skipped, so onedaycharge 0 costs no bytes instead of the two bytes 20 00 (field
        // 4 tag (4 << 3) | 0 = 0x20, then 0x00).
        if (num4 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, dest);
        }
        uint num5 = val.onedaygrow;
        if (num5 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num5, dest);
        }
        uint num6 = val.viplifetime;
        if (num6 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num6, dest);
        }
        bool flag = val.isvip;
        // isvip is written even when false, as 38 00 (field 7 tag 0x38). This differs from
        // isexpired and isupgrade below.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        bool flag2 = val.isexpired;
        // Only true is written. On the wire a false flag is identical to a sender that never set
        // the field.
        if (flag2)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag2, dest);
        }
        bool flag3 = val.isupgrade;
        if (flag3)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag3, dest);
        }
        // Writes back any unknown fields that an earlier Read stored on this object, after all
        // known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Deserializes a GM_VIP from source into Value, creating the instance if Value is null.
    /// ReadFieldHeader returns 0 at the end of the message, which ends the loop; when this runs
    /// nested, the end of the enclosing sub-item's length also ends it. Fields may arrive in any
    /// order. If a field number repeats, the later value overwrites the earlier one, so the last
    /// occurrence wins.
    /// </summary>
    private static PBMessage.GM_VIP Read(PBMessage.GM_VIP Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    // Every case checks for null because any field may be the first one read.
                    // NoteObject registers the new instance with the reader before its fields are
                    // filled in. The same three steps recur in each branch and after the loop.
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // The header just read fixed the wire type, and ReadUInt32 decodes the varint
                    // that follows. For example, the bytes 08 AC 02 give playerid 300.
                    uint id = source.ReadUInt32();
                    Value.playerid = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.vipexp = id;
                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.viplv = id;
                    break;
                }
                case 4:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.onedaycharge = id;
                    break;
                }
                case 5:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.onedaygrow = id;
                    break;
                }
                case 6:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.viplifetime = id;
                    break;
                }
                case 7:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // Decodes the varint that WriteBoolean produced for field 7.
                    bool id = source.ReadBoolean();
                    Value.isvip = id;
                    break;
                }
                case 8:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    bool id = source.ReadBoolean();
                    Value.isexpired = id;
                    break;
                }
                case 9:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    bool id = source.ReadBoolean();
                    Value.isupgrade = id;
                    break;
                }
                // Handles any field number without a case, for example a field 10 from a sender
                // with a longer schema. Its raw bytes are copied into Value's extension storage
                // instead of being discarded, which is why an instance must exist here too. The
                // writer re-emits them at the end of its output.
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        // An empty message makes ReadFieldHeader return 0 at once, so the loop never runs. This
        // final check makes sure Read never returns null: a caller that passed null gets a fresh
        // instance with the type's constructor values.
        if (Value == null)
        {
            global::PBMessage.GM_VIP dummy = new global::PBMessage.GM_VIP();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_VIPChange: three signed int fields, all written every time, even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_VIPChange Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIPChange val = Value;
        if (val.GetType() != typeof(PBMessage.GM_VIPChange)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPChange), val.GetType());
        int num = val.id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 with Variant uses plain (non-zigzag) encoding. A non-negative value takes 1
        // to 5 bytes, but a negative value such as -1 is sign-extended to 64 bits and takes 10
        // bytes.
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = val.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = val.viplv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_VIPChange using the same header loop, lazy creation and extension handling as the
    /// GM_VIP reader. A field that is absent from the input leaves the instance's current value in
    /// place.
    /// </summary>
    private static PBMessage.GM_VIPChange Read(PBMessage.GM_VIPChange Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPChange dummy = new global::PBMessage.GM_VIPChange();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // ReadInt32 undoes the sign extension, so the 10-byte form of -1 decodes back
                    // to -1.
                    int id = source.ReadInt32();
                    Value.id = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPChange dummy = new global::PBMessage.GM_VIPChange();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.type = id;
                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPChange dummy = new global::PBMessage.GM_VIPChange();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.viplv = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPChange dummy = new global::PBMessage.GM_VIPChange();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_VIPChange dummy = new global::PBMessage.GM_VIPChange();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_VIPObject: objectid always, count only when nonzero. The GM_VIPVendorOpen
    /// writer also calls this for each element of its object list, inside a sub-item it has already
    /// opened.
    /// </summary>
    private static void Write(PBMessage.GM_VIPObject Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIPObject val = Value;
        if (val.GetType() != typeof(PBMessage.GM_VIPObject)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPObject), val.GetType());
        int num = val.objectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = val.count;
        if (num2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_VIPObject. The GM_VIPVendorOpen reader calls this with null once per list
    /// element. The first field then creates the instance, and a zero-length element still gets a
    /// new object from the check after the loop.
    /// </summary>
    private static PBMessage.GM_VIPObject Read(PBMessage.GM_VIPObject Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPObject dummy = new global::PBMessage.GM_VIPObject();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.objectid = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPObject dummy = new global::PBMessage.GM_VIPObject();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.count = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPObject dummy = new global::PBMessage.GM_VIPObject();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_VIPObject dummy = new global::PBMessage.GM_VIPObject();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_VIPVendorOpen. Scalar fields are written around two repeated nested-message
    /// fields. Each record element becomes its own field-2 entry and each object element its own
    /// field-5 entry; neither is packed. A null list and an empty list both write nothing, so a
    /// reader cannot tell them apart.
    /// </summary>
    private static void Write(PBMessage.GM_VIPVendorOpen Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIPVendorOpen val = Value;
        if (val.GetType() != typeof(PBMessage.GM_VIPVendorOpen)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorOpen), val.GetType());
        uint num = val.record_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        // The list must not change while it is written, because List enumeration throws
        // InvalidOperationException if the list is modified partway through.
        List<PBMessage.GM_VIPVendorRecord> list = val.record;
        if (list != null)
        {
            // Enumerates through the non-generic IList interface. The finally block disposes the
            // enumerator when it implements IDisposable, even if a nested Write throws.
            var enumerator = ((IList)list).GetEnumerator(); try {
            while (enumerator.MoveNext())
            {
                // WireType.String means length-delimited. The tag is (2 << 3) | 2 = 0x12, followed
                // by the byte length of the nested record and then its fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed region and returns a token. EndSubItem must
                // receive that same token after the nested fields are written, innermost region
                // first, so the correct length is recorded for the bytes in between.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                // The element is cast back from object and passed to the GM_VIPVendorRecord
                // writer, which writes its fields inside the open sub-item.
                Write((PBMessage.GM_VIPVendorRecord)enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            } finally { if (enumerator is IDisposable) { (enumerator as IDisposable).Dispose(); } }
        }
        // isVIP is an int rather than a bool and is always written, even when 0.
        int num2 = val.isVIP;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        uint num3 = val.coin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
        List<PBMessage.GM_VIPObject> list2 = val.@object;
        if (list2 != null)
        {
            var enumerator2 = ((IList)list2).GetEnumerator(); try {
            while (enumerator2.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                // Same bracketing as for record, but with field 5, whose tag is (5 << 3) | 2 =
                // 0x2A.
                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(enumerator2.Current, dest);
                Write((PBMessage.GM_VIPObject)enumerator2.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
            }
            } finally { if (enumerator2 is IDisposable) { (enumerator2 as IDisposable).Dispose(); } }
        }
        // m_freeDraw is omitted when zero, so its absence on the wire means 0 or unset.
        int num4 = val.m_freeDraw;
        if (num4 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_VIPVendorOpen. Scalar fields overwrite the instance's values as they arrive.
    /// Repeated fields 2 and 5 are drained through inner do/while loops, one nested message per
    /// entry.
    /// </summary>
    private static PBMessage.GM_VIPVendorOpen Read(PBMessage.GM_VIPVendorOpen Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.record_count = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // Decoded elements are appended to the list taken from Value.record, or to a
                    // new list when that is null.
                    List<PBMessage.GM_VIPVendorRecord> list = Value.record;
                    if (list == null)
                        list = new List<PBMessage.GM_VIPVendorRecord>();
                    // FieldNumber is the number of the header just read, here 2.
                    // TryReadFieldHeader(i) below consumes the next header only when it has that
                    // same number. A run of consecutive field-2 entries is therefore drained in
                    // one pass, and any other header is left for the outer loop. If field-2
                    // entries are interleaved with other fields, case 2 is simply entered again.
                    int i = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_VIPVendorRecord> optionValue = list;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's ReadFieldHeader returns 0 at the element's
                        // end. EndSubItem then restores the outer message's limit. Example: the
                        // bytes 12 02 08 05 12 02 08 07 give two records, with getobjectid 5 and
                        // 7, in a single pass.
                        ProtoBuf.SubItemToken item = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the element reader create a fresh GM_VIPVendorRecord
                        // for each entry, so no two elements share an instance.
                        global::PBMessage.GM_VIPVendorRecord value2 = Read((PBMessage.GM_VIPVendorRecord)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(item, source);
                        optionValue.Add(value2);
                    }
                    while (source.TryReadFieldHeader(i));

                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.isVIP = id;
                    break;
                }
                case 4:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    uint id = source.ReadUInt32();
                    Value.coin = id;
                    break;
                }
                case 5:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // Same pattern as case 2, but for GM_VIPObject entries under field 5 (tag
                    // 0x2A). Each entry is decoded into a new object and appended to the list
                    // obtained here.
                    List<PBMessage.GM_VIPObject> list = Value.@object;
                    if (list == null)
                        list = new List<PBMessage.GM_VIPObject>();
                    int i = source.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_VIPObject> optionValue = list;
                        ProtoBuf.SubItemToken item = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_VIPObject value2 = Read((PBMessage.GM_VIPObject)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(item, source);
                        optionValue.Add(value2);
                    }
                    while (source.TryReadFieldHeader(i));

                    break;
                }
                case 6:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.m_freeDraw = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_VIPVendorOpen dummy = new global::PBMessage.GM_VIPVendorOpen();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_VIPVendorRecord: getobjectid always, gettime only when non-null, count only
    /// when nonzero.
    /// </summary>
    private static void Write(PBMessage.GM_VIPVendorRecord Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIPVendorRecord val = Value;
        if (val.GetType() != typeof(PBMessage.GM_VIPVendorRecord)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorRecord), val.GetType());
        int num = val.getobjectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        string text = val.gettime;
        // Only null is skipped. An empty gettime is still written, as 12 00 (tag, then a zero
        // length).
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // WriteString writes the string's UTF-8 bytes preceded by their length as a varint.
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        int num2 = val.count;
        if (num2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_VIPVendorRecord, either at the top level or, with a null Value, as one element of
    /// a vendor record list.
    /// </summary>
    private static PBMessage.GM_VIPVendorRecord Read(PBMessage.GM_VIPVendorRecord Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorRecord dummy = new global::PBMessage.GM_VIPVendorRecord();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.getobjectid = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorRecord dummy = new global::PBMessage.GM_VIPVendorRecord();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // gettime is assigned only when ReadString returns a non-null string. An empty
                    // string is assigned like any other.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        Value.gettime = text;
                    }
                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorRecord dummy = new global::PBMessage.GM_VIPVendorRecord();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.count = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorRecord dummy = new global::PBMessage.GM_VIPVendorRecord();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_VIPVendorRecord dummy = new global::PBMessage.GM_VIPVendorRecord();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_VIPVendorResult. Fields 1 to 3 are always written; multiple and costtype are
    /// written only when nonzero.
    /// </summary>
    private static void Write(PBMessage.GM_VIPVendorResult Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_VIPVendorResult val = Value;
        if (val.GetType() != typeof(PBMessage.GM_VIPVendorResult)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorResult), val.GetType());
        int num = val.objectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num2 = val.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        int num3 = val.count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        int num4 = val.multiple;
        if (num4 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }
        int num5 = val.costtype;
        if (num5 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_VIPVendorResult with the usual header loop. Because the writer omits zero values
    /// for multiple and costtype, those fields keep the instance's existing values when they are
    /// absent.
    /// </summary>
    private static PBMessage.GM_VIPVendorResult Read(PBMessage.GM_VIPVendorResult Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.objectid = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.result = id;
                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.count = id;
                    break;
                }
                case 4:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.multiple = id;
                    break;
                }
                case 5:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    int id = source.ReadInt32();
                    Value.costtype = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_VIPVendorResult dummy = new global::PBMessage.GM_VIPVendorResult();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_WishPond_Discount: five float fields, each always written as Fixed32, even
    /// when 0.0. Each field costs one tag byte plus four value bytes, so the known fields always
    /// take 5 × (1 + 4) = 25 bytes.
    /// </summary>
    private static void Write(PBMessage.GM_WishPond_Discount Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_WishPond_Discount val = Value;
        if (val.GetType() != typeof(PBMessage.GM_WishPond_Discount)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPond_Discount), val.GetType());
        float num = val.m_refresh;
        // The Fixed32 header for field 1 is (1 << 3) | 5 = 0x0D. WriteSingle then writes the IEEE
        // 754 single-precision value in 4 little-endian bytes, so 1.0f becomes 0D 00 00 80 3F.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(num, dest);
        float num2 = val.m_speedup;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
        float num3 = val.m_Extend;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(num3, dest);
        float num4 = val.m_SeedCost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(num4, dest);
        float num5 = val.m_Harvest;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(num5, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }

    /// <summary>
    /// Reads a GM_WishPond_Discount. Each float field reads exactly four bytes after its header,
    /// and unknown fields go to the extension storage as elsewhere.
    /// </summary>
    private static PBMessage.GM_WishPond_Discount Read(PBMessage.GM_WishPond_Discount Value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    // ReadSingle reverses WriteSingle, so the bytes 0D 00 00 80 3F set m_refresh
                    // to 1.0f.
                    float id = source.ReadSingle();
                    Value.m_refresh = id;
                    break;
                }
                case 2:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    float id = source.ReadSingle();
                    Value.m_speedup = id;
                    break;
                }
                case 3:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    float id = source.ReadSingle();
                    Value.m_Extend = id;
                    break;
                }
                case 4:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    float id = source.ReadSingle();
                    Value.m_SeedCost = id;
                    break;
                }
                case 5:
                {

                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    float id = source.ReadSingle();
                    Value.m_Harvest = id;
                    break;
                }
                default:
                {
                    if (Value == null)
                    {
                        global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
                        ProtoBuf.ProtoReader.NoteObject(dummy, source);
                        Value = dummy;
                    }
                    source.AppendExtensionData(Value);
                    break;
                }
            }
        }
        if (Value == null)
        {
            global::PBMessage.GM_WishPond_Discount dummy = new global::PBMessage.GM_WishPond_Discount();
            ProtoBuf.ProtoReader.NoteObject(dummy, source);
            Value = dummy;
        }
        return Value;
    }

    /// <summary>
    /// Serializes a GM_WishPond_Return. m_Count is always written. Each m_WishPondInfo entry is
    /// written as a field-2 sub-item, and m_Discount as a single field-3 sub-item when it is
    /// non-null.
    /// </summary>
    private static void Write(PBMessage.GM_WishPond_Return Value, ProtoBuf.ProtoWriter dest)
    {
        PBMessage.GM_WishPond_Return val = Value;
        if (val.GetType() != typeof(PBMessage.GM_WishPond_Return)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPond_Return), val.GetType());
        int num = val.m_Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        List<PBMessage.GM_WishPondInfo> list = val.m_WishPondInfo;
        if (list != null)
        {
            // Same disposal pattern as the vendor lists: the enumerator is released in finally
            // even if an element's Write throws.
            var enumerator = ((IList)list).GetEnumerator(); try {
            while (enumerator.MoveNext())
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                // Each element is handed to the Write overload for GM_WishPondInfo inside its own
                // length-delimited region.
                Write((PBMessage.GM_WishPondInfo)enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            } finally { if (enumerator is IDisposable) { (enumerator as IDisposable).Dispose(); } }
        }
        // A single nested message uses the same sub-item bracketing as a list element but is
        // written once. A null m_Discount omits field 3 entirely.
        PBMessage.GM_WishPond_Discount @object = val.m_Discount;
        if (@object != null)
        {
            // The tag is (3 << 3) | 2 = 0x1A. The discount body is at least 25 bytes, so with no
            // extension data the prefix is 1A 19, since 0x19 = 25.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(@object, dest);
            Write(@object, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }
        // Unknown fields kept from an earlier read are appended last, after both nested fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
    }
}
