/*
 * Converts a group of PBMessage game messages to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader, as one slice of the partial PBMessageSerializer type
 * model. Each Write overload emits the known fields in ascending field-number order and then
 * re-emits any unknown fields kept from an earlier read. Each Read overload loops over field
 * headers until the reader reports the end of the current message or sub-item, fills the target
 * field by field, and always returns a non-null instance. Nested messages such as sweep drops,
 * sweep objects and mail data are framed as length-prefixed sub-items, and the overload for the
 * element type is called between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes result as field 1 even when it is zero, so the field is always present. For result 5
    /// the output is the two bytes 08 05: the header byte is (1&lt;&lt;3)|0 for field 1 as a
    /// varint, followed by the varint value.
    /// </summary>
    private static void Write(GM_SwitchCardResult obj, ProtoWriter writer)
    {
        // The exact-type comparison means an instance of a subclass is not serialized by this
        // overload and is handed to ThrowUnexpectedSubtype instead. The same guard opens every
        // Write overload in this file.
        if (obj.GetType() != typeof(GM_SwitchCardResult))
        {
            ThrowUnexpectedSubtype(typeof(GM_SwitchCardResult), obj.GetType());
        }
        var num = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num, writer);
        // Re-emits the unknown fields that AppendExtensionData stored on obj during an earlier
        // Read, so fields this code does not recognise survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges incoming fields into obj when a caller passes one, otherwise builds a new instance.
    /// If field 1 appears twice on the wire, the later value overwrites the earlier one, so the
    /// last value wins.
    /// </summary>
    private static GM_SwitchCardResult Read(GM_SwitchCardResult obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, and
        // that ends the loop. Any positive result is the field number of the next field.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The instance is created only when the first field arrives and is registered with
                // NoteObject at once, so the reader's object tracking knows about it before its
                // contents are read.
                if (obj == null)
                {
                    var gmswitchCardResult = new GM_SwitchCardResult();
                    ProtoReader.NoteObject(gmswitchCardResult, reader);
                    obj = gmswitchCardResult;
                }
                var num2 = reader.ReadUInt32();
                obj.result = num2;
            }
            else
            {
                if (obj == null)
                {
                    var gmswitchCardResult2 = new GM_SwitchCardResult();
                    ProtoReader.NoteObject(gmswitchCardResult2, reader);
                    obj = gmswitchCardResult2;
                }
                // A field number this overload does not handle is stored in obj's extension data
                // rather than skipped, which lets the matching Write pass it through later.
                reader.AppendExtensionData(obj);
            }
        }

        // A message with no fields at all reaches this point with obj still null, and it still
        // gets a fresh, registered instance, so callers never receive null.
        if (obj == null)
        {
            var gmswitchCardResult3 = new GM_SwitchCardResult();
            ProtoReader.NoteObject(gmswitchCardResult3, reader);
            obj = gmswitchCardResult3;
        }

        return obj;
    }

    /// <summary>
    /// Writes cardprise unpacked, with one header and one varint per element. The list [1, 2]
    /// becomes 08 01 08 02. A null list and an empty list both write nothing for field 1.
    /// </summary>
    private static void Write(GM_SwitchCardInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SwitchCardInfo))
        {
            ThrowUnexpectedSubtype(typeof(GM_SwitchCardInfo), obj.GetType());
        }

        var list = obj.cardprise;
        if (list != null)
        {
            var list2 = list;
            foreach (var num in list2)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
            }
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Accepts two encodings for field 1: the unpacked form that the Write above produces, and the
    /// packed form. The wire type of the field-1 header selects the branch.
    /// </summary>
    private static GM_SwitchCardInfo Read(GM_SwitchCardInfo obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmswitchCardInfo = new GM_SwitchCardInfo();
                    ProtoReader.NoteObject(gmswitchCardInfo, reader);
                    obj = gmswitchCardInfo;
                }

                var list = obj.cardprise;
                if (list == null)
                {
                    list = new List<uint>();
                }

                // A header that is not length-delimited carries one element. The do-while reads
                // that value, then TryReadFieldHeader consumes each directly following header with
                // the same field number, so the bytes 08 01 08 02 are read in one pass.
                if (reader.WireType != WireType.String)
                {
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Packed form: the field is one length-prefixed block of varints, so 0A 02 01
                    // 02 holds the values 1 and 2. HasSubValue reports whether bytes remain inside
                    // the block. EndSubItem must follow to restore the outer message's bounds
                    // before the next header is read.
                    var token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        list.Add(reader.ReadUInt32());
                    }

                    ProtoReader.EndSubItem(token, reader);
                }
            }
            else
            {
                if (obj == null)
                {
                    var gmswitchCardInfo2 = new GM_SwitchCardInfo();
                    ProtoReader.NoteObject(gmswitchCardInfo2, reader);
                    obj = gmswitchCardInfo2;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmswitchCardInfo3 = new GM_SwitchCardInfo();
            ProtoReader.NoteObject(gmswitchCardInfo3, reader);
            obj = gmswitchCardInfo3;
        }

        return obj;
    }

    /// <summary>
    /// Writes position as a signed varint in field 1, always. A negative position takes ten bytes
    /// on the wire, because protobuf sign-extends int32 values to 64 bits before varint encoding.
    /// </summary>
    private static void Write(GM_SwitchPet_Request obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SwitchPet_Request))
        {
            ThrowUnexpectedSubtype(typeof(GM_SwitchPet_Request), obj.GetType());
        }

        var num = obj.position;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Follows the same pattern as the other Read overloads: the instance is created lazily, the
    /// last value on the wire wins, and unknown fields go to extension data. Position is read back
    /// as an Int32.
    /// </summary>
    private static GM_SwitchPet_Request Read(GM_SwitchPet_Request obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmswitchPet_Request = new GM_SwitchPet_Request();
                    ProtoReader.NoteObject(gmswitchPet_Request, reader);
                    obj = gmswitchPet_Request;
                }

                var num2 = reader.ReadInt32();
                obj.position = num2;
            }
            else
            {
                if (obj == null)
                {
                    var gmswitchPet_Request2 = new GM_SwitchPet_Request();
                    ProtoReader.NoteObject(gmswitchPet_Request2, reader);
                    obj = gmswitchPet_Request2;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmswitchPet_Request3 = new GM_SwitchPet_Request();
            ProtoReader.NoteObject(gmswitchPet_Request3, reader);
            obj = gmswitchPet_Request3;
        }

        return obj;
    }

    /// <summary>
    /// Emits all five Int32 fields in field-number order, whatever their values. A default instance
    /// therefore still costs ten bytes: five one-byte headers, each followed by a one-byte zero
    /// varint.
    /// </summary>
    private static void Write(GM_SwitchPetReturn obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SwitchPetReturn))
        {
            ThrowUnexpectedSubtype(typeof(GM_SwitchPetReturn), obj.GetType());
        }

        var num = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var num2 = obj.type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        var num3 = obj.position;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        var num4 = obj.petid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        var num5 = obj.remaintime;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num5, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Dispatches on the field number through a chain of ifs. Each recognised branch ends with
    /// continue, which skips the extension-data fallback at the bottom of the loop.
    /// </summary>
    private static GM_SwitchPetReturn Read(GM_SwitchPetReturn obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmswitchPetReturn = new GM_SwitchPetReturn();
                    ProtoReader.NoteObject(gmswitchPetReturn, reader);
                    obj = gmswitchPetReturn;
                }

                var num2 = reader.ReadInt32();
                obj.result = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmswitchPetReturn2 = new GM_SwitchPetReturn();
                        ProtoReader.NoteObject(gmswitchPetReturn2, reader);
                        obj = gmswitchPetReturn2;
                    }

                    var num3 = reader.ReadInt32();
                    obj.type = num3;
                    continue;
                }

                if (num == 3)
                {
                    if (obj == null)
                    {
                        var gmswitchPetReturn3 = new GM_SwitchPetReturn();
                        ProtoReader.NoteObject(gmswitchPetReturn3, reader);
                        obj = gmswitchPetReturn3;
                    }

                    var num4 = reader.ReadInt32();
                    obj.position = num4;
                    continue;
                }

                if (num == 4)
                {
                    if (obj == null)
                    {
                        var gmswitchPetReturn4 = new GM_SwitchPetReturn();
                        ProtoReader.NoteObject(gmswitchPetReturn4, reader);
                        obj = gmswitchPetReturn4;
                    }

                    var num5 = reader.ReadInt32();
                    obj.petid = num5;
                    continue;
                }

                if (num == 5)
                {
                    if (obj == null)
                    {
                        var gmswitchPetReturn5 = new GM_SwitchPetReturn();
                        ProtoReader.NoteObject(gmswitchPetReturn5, reader);
                        obj = gmswitchPetReturn5;
                    }

                    var num6 = reader.ReadInt32();
                    obj.remaintime = num6;
                    continue;
                }

                // Reached only for field numbers outside 1 through 5. Those fields are kept on obj
                // rather than dropped.
                if (obj == null)
                {
                    var gmswitchPetReturn6 = new GM_SwitchPetReturn();
                    ProtoReader.NoteObject(gmswitchPetReturn6, reader);
                    obj = gmswitchPetReturn6;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmswitchPetReturn7 = new GM_SwitchPetReturn();
            ProtoReader.NoteObject(gmswitchPetReturn7, reader);
            obj = gmswitchPetReturn7;
        }

        return obj;
    }

    /// <summary>
    /// Fields 1 to 3 are always written. mapName is skipped when it is null or empty, and
    /// playerLevel is skipped when it is zero, so on the wire those defaults look the same as an
    /// absent field.
    /// </summary>
    private static void Write(GM_SweepFBRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SweepFBRequest))
        {
            ThrowUnexpectedSubtype(typeof(GM_SweepFBRequest), obj.GetType());
        }

        var num = obj.fbtypeid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var num2 = obj.hardLV;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        var num3 = obj.sweepNum;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        var mapName = obj.mapName;
        if (mapName != null && !(mapName == ""))
        {
            // The string is written length-delimited. Its header byte is (4<<3)|2, that is 0x22,
            // followed by the byte length and the encoded text.
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(mapName, writer);
        }

        var num4 = obj.playerLevel;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }

        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static GM_SweepFBRequest Read(GM_SweepFBRequest obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmsweepFBRequest = new GM_SweepFBRequest();
                    ProtoReader.NoteObject(gmsweepFBRequest, reader);
                    obj = gmsweepFBRequest;
                }

                var num2 = reader.ReadInt32();
                obj.fbtypeid = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmsweepFBRequest2 = new GM_SweepFBRequest();
                        ProtoReader.NoteObject(gmsweepFBRequest2, reader);
                        obj = gmsweepFBRequest2;
                    }

                    var num3 = reader.ReadInt32();
                    obj.hardLV = num3;
                    continue;
                }

                if (num == 3)
                {
                    if (obj == null)
                    {
                        var gmsweepFBRequest3 = new GM_SweepFBRequest();
                        ProtoReader.NoteObject(gmsweepFBRequest3, reader);
                        obj = gmsweepFBRequest3;
                    }

                    var num4 = reader.ReadInt32();
                    obj.sweepNum = num4;
                    continue;
                }

                if (num == 4)
                {
                    if (obj == null)
                    {
                        var gmsweepFBRequest4 = new GM_SweepFBRequest();
                        ProtoReader.NoteObject(gmsweepFBRequest4, reader);
                        obj = gmsweepFBRequest4;
                    }

                    // Only a non-null result replaces mapName. When obj was passed in for merging,
                    // a null read leaves its earlier mapName in place.
                    var text = reader.ReadString();
                    if (text != null)
                    {
                        obj.mapName = text;
                    }

                    continue;
                }

                if (num == 5)
                {
                    if (obj == null)
                    {
                        var gmsweepFBRequest5 = new GM_SweepFBRequest();
                        ProtoReader.NoteObject(gmsweepFBRequest5, reader);
                        obj = gmsweepFBRequest5;
                    }

                    var num5 = reader.ReadInt32();
                    obj.playerLevel = num5;
                    continue;
                }

                if (obj == null)
                {
                    var gmsweepFBRequest6 = new GM_SweepFBRequest();
                    ProtoReader.NoteObject(gmsweepFBRequest6, reader);
                    obj = gmsweepFBRequest6;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmsweepFBRequest7 = new GM_SweepFBRequest();
            ProtoReader.NoteObject(gmsweepFBRequest7, reader);
            obj = gmsweepFBRequest7;
        }

        return obj;
    }

    /// <summary>
    /// The wire order is result, then each drop entry, then roleid (left out when zero), then
    /// getExp and getGold, which are always written.
    /// </summary>
    private static void Write(GM_SweepFBReturn obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SweepFBReturn))
        {
            ThrowUnexpectedSubtype(typeof(GM_SweepFBReturn), obj.GetType());
        }

        var num = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var list = obj.sweepFBDrop;
        if (list != null)
        {
            var list2 = list;
            foreach (var gmsweepFBDrop in list2)
            {
                // Each drop is its own field-2 record: a header, then a length-prefixed sub-item
                // whose body comes from the Write overload for the drop element type. StartSubItem
                // and EndSubItem must bracket that call so the length prefix matches the bytes
                // actually written.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(gmsweepFBDrop, writer);
                Write(gmsweepFBDrop, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        var num2 = obj.roleid;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }

        var num3 = obj.getExp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        var num4 = obj.getGold;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Drop entries are read only as separate length-delimited records. Unlike cardprise there is
    /// no packed branch, because protobuf never packs message-typed elements.
    /// </summary>
    private static GM_SweepFBReturn Read(GM_SweepFBReturn obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmsweepFBReturn = new GM_SweepFBReturn();
                    ProtoReader.NoteObject(gmsweepFBReturn, reader);
                    obj = gmsweepFBReturn;
                }

                var num2 = reader.ReadInt32();
                obj.result = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmsweepFBReturn2 = new GM_SweepFBReturn();
                        ProtoReader.NoteObject(gmsweepFBReturn2, reader);
                        obj = gmsweepFBReturn2;
                    }

                    var list = obj.sweepFBDrop;
                    if (list == null)
                    {
                        list = new List<GM_SweepFBDrop>();
                    }

                    // Captures the current field number so the do-while can keep taking
                    // consecutive field-2 records through TryReadFieldHeader. If another field
                    // sits between two field-2 records, the outer loop comes back to this branch
                    // later.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var list2 = list;
                        var token = ProtoReader.StartSubItem(reader);
                        // Passing default (null) makes the element overload build a fresh instance
                        // for each entry instead of merging into a shared one. StartSubItem limits
                        // that call to the entry's own bytes, so its header loop stops at the
                        // entry boundary.
                        var item = Read(default(GM_SweepFBDrop), reader);
                        ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    continue;
                }

                if (num == 3)
                {
                    if (obj == null)
                    {
                        var gmsweepFBReturn3 = new GM_SweepFBReturn();
                        ProtoReader.NoteObject(gmsweepFBReturn3, reader);
                        obj = gmsweepFBReturn3;
                    }

                    var num3 = reader.ReadInt32();
                    obj.roleid = num3;
                    continue;
                }

                if (num == 4)
                {
                    if (obj == null)
                    {
                        var gmsweepFBReturn4 = new GM_SweepFBReturn();
                        ProtoReader.NoteObject(gmsweepFBReturn4, reader);
                        obj = gmsweepFBReturn4;
                    }

                    var num4 = reader.ReadInt32();
                    obj.getExp = num4;
                    continue;
                }

                if (num == 5)
                {
                    if (obj == null)
                    {
                        var gmsweepFBReturn5 = new GM_SweepFBReturn();
                        ProtoReader.NoteObject(gmsweepFBReturn5, reader);
                        obj = gmsweepFBReturn5;
                    }

                    var num5 = reader.ReadInt32();
                    obj.getGold = num5;
                    continue;
                }

                if (obj == null)
                {
                    var gmsweepFBReturn6 = new GM_SweepFBReturn();
                    ProtoReader.NoteObject(gmsweepFBReturn6, reader);
                    obj = gmsweepFBReturn6;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmsweepFBReturn7 = new GM_SweepFBReturn();
            ProtoReader.NoteObject(gmsweepFBReturn7, reader);
            obj = gmsweepFBReturn7;
        }

        return obj;
    }

    /// <summary>
    /// Writes objectid and objectcount as fields 1 and 2, always. This body is what the
    /// GM_SweepRelicsReturn writer nests inside each of its field-2 sub-items.
    /// </summary>
    private static void Write(GM_SweepObject obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SweepObject))
        {
            ThrowUnexpectedSubtype(typeof(GM_SweepObject), obj.GetType());
        }

        var num = obj.objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var num2 = obj.objectcount;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Called once per element from the GM_SweepRelicsReturn reader, with a null obj and inside a
    /// sub-item. Its loop therefore ends at the element's length boundary, not at the end of the
    /// outer message.
    /// </summary>
    private static GM_SweepObject Read(GM_SweepObject obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmsweepObject = new GM_SweepObject();
                    ProtoReader.NoteObject(gmsweepObject, reader);
                    obj = gmsweepObject;
                }

                var num2 = reader.ReadInt32();
                obj.objectid = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmsweepObject2 = new GM_SweepObject();
                        ProtoReader.NoteObject(gmsweepObject2, reader);
                        obj = gmsweepObject2;
                    }

                    var num3 = reader.ReadInt32();
                    obj.objectcount = num3;
                    continue;
                }

                if (obj == null)
                {
                    var gmsweepObject3 = new GM_SweepObject();
                    ProtoReader.NoteObject(gmsweepObject3, reader);
                    obj = gmsweepObject3;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmsweepObject4 = new GM_SweepObject();
            ProtoReader.NoteObject(gmsweepObject4, reader);
            obj = gmsweepObject4;
        }

        return obj;
    }

    /// <summary>
    /// Uses the same layout as GM_SweepFBReturn: scalar result in field 1, repeated nested objects
    /// in field 2, then currentFloor in field 3, which is always written even when zero.
    /// </summary>
    private static void Write(GM_SweepRelicsReturn obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SweepRelicsReturn))
        {
            ThrowUnexpectedSubtype(typeof(GM_SweepRelicsReturn), obj.GetType());
        }

        var num = obj.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var list = obj.objectdata;
        if (list != null)
        {
            var list2 = list;
            foreach (var gmsweepObject in list2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Each element becomes one field-2 record with the 0x12 header byte, which is
                // (2<<3)|2. Its body is produced by the GM_SweepObject overload of Write above.
                var token = ProtoWriter.StartSubItem(gmsweepObject, writer);
                Write(gmsweepObject, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        var num2 = obj.currentFloor;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static GM_SweepRelicsReturn Read(GM_SweepRelicsReturn obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmsweepRelicsReturn = new GM_SweepRelicsReturn();
                    ProtoReader.NoteObject(gmsweepRelicsReturn, reader);
                    obj = gmsweepRelicsReturn;
                }

                var num2 = reader.ReadInt32();
                obj.result = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmsweepRelicsReturn2 = new GM_SweepRelicsReturn();
                        ProtoReader.NoteObject(gmsweepRelicsReturn2, reader);
                        obj = gmsweepRelicsReturn2;
                    }

                    var list = obj.objectdata;
                    if (list == null)
                    {
                        list = new List<GM_SweepObject>();
                    }

                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var list2 = list;
                        var token = ProtoReader.StartSubItem(reader);
                        // Each entry gets a new GM_SweepObject from the overload in this file,
                        // read only within the bounds that StartSubItem set.
                        var item = Read(default(GM_SweepObject), reader);
                        ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));

                    continue;
                }

                if (num == 3)
                {
                    if (obj == null)
                    {
                        var gmsweepRelicsReturn3 = new GM_SweepRelicsReturn();
                        ProtoReader.NoteObject(gmsweepRelicsReturn3, reader);
                        obj = gmsweepRelicsReturn3;
                    }

                    var num3 = reader.ReadInt32();
                    obj.currentFloor = num3;
                    continue;
                }

                if (obj == null)
                {
                    var gmsweepRelicsReturn4 = new GM_SweepRelicsReturn();
                    ProtoReader.NoteObject(gmsweepRelicsReturn4, reader);
                    obj = gmsweepRelicsReturn4;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmsweepRelicsReturn5 = new GM_SweepRelicsReturn();
            ProtoReader.NoteObject(gmsweepRelicsReturn5, reader);
            obj = gmsweepRelicsReturn5;
        }

        return obj;
    }

    /// <summary>
    /// Writes systemid, then state, both always present as Int32 varints in fields 1 and 2. The
    /// type name is used as it stands.
    /// </summary>
    private static void Write(GM_SyetemState obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SyetemState))
        {
            ThrowUnexpectedSubtype(typeof(GM_SyetemState), obj.GetType());
        }

        var num = obj.systemid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var num2 = obj.state;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the two-field readers above: fields 1 and 2 are read as Int32, anything else is kept
    /// as extension data, and an empty message still yields an instance.
    /// </summary>
    private static GM_SyetemState Read(GM_SyetemState obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    var gmsyetemState = new GM_SyetemState();
                    ProtoReader.NoteObject(gmsyetemState, reader);
                    obj = gmsyetemState;
                }

                var num2 = reader.ReadInt32();
                obj.systemid = num2;
            }
            else
            {
                if (num == 2)
                {
                    if (obj == null)
                    {
                        var gmsyetemState2 = new GM_SyetemState();
                        ProtoReader.NoteObject(gmsyetemState2, reader);
                        obj = gmsyetemState2;
                    }

                    var num3 = reader.ReadInt32();
                    obj.state = num3;
                    continue;
                }

                if (obj == null)
                {
                    var gmsyetemState3 = new GM_SyetemState();
                    ProtoReader.NoteObject(gmsyetemState3, reader);
                    obj = gmsyetemState3;
                }

                reader.AppendExtensionData(obj);
            }
        }

        if (obj == null)
        {
            var gmsyetemState4 = new GM_SyetemState();
            ProtoReader.NoteObject(gmsyetemState4, reader);
            obj = gmsyetemState4;
        }

        return obj;
    }

    /// <summary>
    /// Each field here has its own presence rule. type is always written. userData is written
    /// whenever it is non-null, so an empty string is still emitted, unlike mapName above. data is
    /// nested as a sub-item only when it is set. Each rolenames entry becomes its own field-4
    /// string.
    /// </summary>
    private static void Write(GM_SystemMail obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_SystemMail))
        {
            ThrowUnexpectedSubtype(typeof(GM_SystemMail), obj.GetType());
        }

        var num = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var userData = obj.userData;
        if (userData != null)
        {
            // Field 2 uses header byte 0x12, that is (2<<3)|2, followed by the length of the
            // encoded string and its bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userData, writer);
        }

        var gmmail = obj.data;
        if (gmmail != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // The mail payload is written by the Write overload that matches data's type, inside a
            // length-prefixed field-3 sub-item. The token from StartSubItem must be passed back to
            // EndSubItem so the length is patched correctly.
            var token = ProtoWriter.StartSubItem(gmmail, writer);
            Write(gmmail, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        var list = obj.rolenames;
        if (list != null)
        {
            var list2 = list;
            // Protobuf never packs repeated strings, so two role names yield two separate field-4
            // records, each starting with the header byte 0x22.
            foreach (var text in list2)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
        }

        // Any unknown fields held on obj are written last, after rolenames, following the same
        // pass-through rule as the other Write overloads.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
