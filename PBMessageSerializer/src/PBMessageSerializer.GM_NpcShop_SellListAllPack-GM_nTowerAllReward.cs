/*
 * Converts NPC shop and tower-reward message objects to and from the protobuf wire format inside a
 * TypeModel, with Write and Read overloads picked by the parameter's message type. Every Write
 * shown rejects subclasses, emits its fields in field-number order, and finishes with any unknown
 * fields kept from an earlier read. Every Read loops over field headers until the reader returns
 * zero, creates the object only when it is first needed, and registers it with the reader. A
 * container message nests its list items as length-prefixed sub-messages: Write wraps the
 * element's Write in StartSubItem/EndSubItem, and Read wraps a null-instance element Read in the
 * reader's matching pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_NpcShop_SellListAllPack from the reader; a null instance means a new object is
    /// built, a non-null one is updated in place so fields absent from the input keep their values.
    /// </summary>
    private static global::PBMessage.GM_NpcShop_SellListAllPack Read(global::PBMessage.GM_NpcShop_SellListAllPack instance, global::ProtoBuf.ProtoReader source)
    {
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; positive values are protobuf field numbers.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        // The null check runs before every assignment because the object is created lazily, and
        // NoteObject must see it before any nested data is read so the reader can track the
        // reference.
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListAllPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.playerid = source.ReadInt32(); break;
        case 2: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListAllPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.count = source.ReadInt32(); break;
        // Repeated sub-message field: one header per element, each element carried as its own
        // length-delimited block.
        case 3:
        {
            if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListAllPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // An existing list on the instance is reused, so items read here go after any items it
            // already holds.
            var __list = instance.selllist ?? new List<global::PBMessage.GM_NpcShop_SellListPack>();
            // Saves the number of the header just read so the loop below consumes only headers
            // that carry this same number.
            fieldNumber = source.FieldNumber;
            do
            {
                // StartSubItem reads the length prefix and bounds the reader to that many bytes,
                // so the nested Read sees a zero header at the element's end instead of running on
                // into the outer message.
                global::ProtoBuf.SubItemToken __token_selllist = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // The cast picks the GM_NpcShop_SellListPack overload, and passing null makes that
                // Read create a new element for each entry.
                global::PBMessage.GM_NpcShop_SellListPack __value = Read((global::PBMessage.GM_NpcShop_SellListPack)null, source);
                // Closes the bounded region and returns the reader to the outer message; it has to
                // pair with the StartSubItem above.
                global::ProtoBuf.ProtoReader.EndSubItem(__token_selllist, source);
                __list.Add(__value);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
        }
        // Any field number without a case here, such as one added to the message later, is kept as
        // extension data so a later Write can send it back out unchanged.
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListAllPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // An empty message (first header already 0) never enters the loop, so this line makes sure
        // the caller still gets an object with default fields rather than null.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListAllPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_NpcShop_SellListPack as fields 1 to 7; the caller is expected to have opened the
    /// sub-item this content goes into.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShop_SellListPack instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a derived instance raises an error instead of being
        // written with just the base fields.
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShop_SellListPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShop_SellListPack), instance.GetType());
        {
            // Scalars are written with no default check, so a zero still costs a header and a
            // value byte; field 1 as a varint gets the header byte 0x08 (1 << 3 | 0).
            int __val = instance.typeid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.objectnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            // gmid is 64-bit and goes through WriteInt64; Read decodes it with ReadInt64, and both
            // sides must keep that width for values above int range to survive.
            long __val = instance.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(__val, dest);
        }
        {
            int __val = instance.currencyType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.currencyNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.seal;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.bind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // Writes after the known fields any unknown fields stored on the instance by an earlier
        // Read, so data this code does not model is carried over.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirror of the Write above: the case numbers must match the Write field numbers and each
    /// value read must match the width it was written with.
    /// </summary>
    private static global::PBMessage.GM_NpcShop_SellListPack Read(global::PBMessage.GM_NpcShop_SellListPack instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Fields can come in any order and a number may repeat; for scalars, a later repeat
        // overwrites the earlier value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.typeid = source.ReadInt32(); break;
        case 2: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.objectnum = source.ReadInt32(); break;
        // Field 3 header is 0x18 (3 << 3 | 0); the value is decoded as a 64-bit varint into gmid.
        case 3: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.gmid = source.ReadInt64(); break;
        case 4: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.currencyType = source.ReadInt32(); break;
        case 5: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.currencyNum = source.ReadInt32(); break;
        case 6: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.seal = source.ReadInt32(); break;
        case 7: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.bind = source.ReadInt32(); break;
        // Unknown fields are not dropped; they go to the instance's extension data.
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // Gives back a defaults-only object when the sub-item held no bytes.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_NpcShop_SellObjectPack as six varint int32 fields numbered 1 to 6 in order.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShop_SellObjectPack instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type guard as the other writers; it runs before any bytes are written, so a
        // rejected object leaves nothing partial in the output.
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShop_SellObjectPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShop_SellObjectPack), instance.GetType());
        {
            // Varint length grows with size: 300 is written as the two bytes 0xAC 0x02, while a
            // negative int32 takes ten bytes because it is sign-extended to 64 bits.
            int __val = instance.packid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.typeid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.grid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.objectnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.subkind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.npcid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // Unknown fields from an earlier read are written last, after field 6.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a GM_NpcShop_SellObjectPack; cases 1 to 6 match the writer's field numbers one for
    /// one.
    /// </summary>
    private static global::PBMessage.GM_NpcShop_SellObjectPack Read(global::PBMessage.GM_NpcShop_SellObjectPack instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The switch is the single body of the while, so each header is dispatched once and then
        // the next header is read.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.packid = source.ReadInt32(); break;
        case 2: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.typeid = source.ReadInt32(); break;
        case 3: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.grid = source.ReadInt32(); break;
        case 4: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.objectnum = source.ReadInt32(); break;
        case 5: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.subkind = source.ReadInt32(); break;
        case 6: if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.npcid = source.ReadInt32(); break;
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // An input with no fields still yields a non-null object with default values.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShop_SellObjectPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes one GM_NpcShopObjectList entry as seven varint int32 fields; this is the element
    /// writer used by GM_NpcShopObjectListPack.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShopObjectList instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Guards against subclasses before anything is written.
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShopObjectList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShopObjectList), instance.GetType());
        {
            int __val = instance.npcid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.objectid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.shoptype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.tag;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.position;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.sellprice;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.currencytype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // Trailing extension data keeps unknown fields from a previous decode in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Element reader for GM_NpcShopObjectList, called with a null instance by the list loop of
    /// GM_NpcShopObjectListPack, so every element is a new object.
    /// </summary>
    private static global::PBMessage.GM_NpcShopObjectList Read(global::PBMessage.GM_NpcShopObjectList instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.npcid = source.ReadInt32(); break;
        case 2: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.objectid = source.ReadInt32(); break;
        case 3: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.shoptype = source.ReadInt32(); break;
        case 4: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.tag = source.ReadInt32(); break;
        case 5: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.position = source.ReadInt32(); break;
        case 6: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.sellprice = source.ReadInt32(); break;
        case 7: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.currencytype = source.ReadInt32(); break;
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // Covers a zero-length element, which would otherwise come back as null and be added to
        // the list as null.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectList(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_NpcShopObjectListPack: the player id, then one field-2 sub-message for each list
    /// entry.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShopObjectListPack instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type check, as in the other writers.
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShopObjectListPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShopObjectListPack), instance.GetType());
        {
            int __val = instance.playerid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // A null list writes nothing for field 2, and so does an empty one; on the wire the two
        // cases look the same.
        if(instance.objectlist != null)
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_NpcShopObjectList> __list = instance.objectlist;
            foreach(global::PBMessage.GM_NpcShopObjectList __item in __list)
            {
                // Each element gets its own field-2 header with the length-delimited wire type,
                // header byte 0x12 (2 << 3 | 2), repeated once per item.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // Opens a length-prefixed block for the element; the length is settled when
                // EndSubItem closes it, so the nested Write need not know its own size.
                global::ProtoBuf.SubItemToken __token_objectlist = global::ProtoBuf.ProtoWriter.StartSubItem(__item, dest);
                {
                    // Overload resolution sends this to the GM_NpcShopObjectList writer, which
                    // also rejects subclassed items.
                    Write(__item, dest);
                }
                // Must pair with the StartSubItem above; the length prefix for this element is
                // settled here.
                global::ProtoBuf.ProtoWriter.EndSubItem(__token_objectlist, dest);
            }
        }
        // Unknown fields are written after the list, so they come last in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reader for GM_NpcShopObjectListPack; the playerid and the repeated objectlist entries may
    /// come in any order.
    /// </summary>
    private static global::PBMessage.GM_NpcShopObjectListPack Read(global::PBMessage.GM_NpcShopObjectListPack instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.playerid = source.ReadInt32(); break;
        case 2:
        {
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // Reuses the instance's list when it already has one, so items decoded into an
            // existing object go after its current entries.
            var __list = instance.objectlist ?? new List<global::PBMessage.GM_NpcShopObjectList>();
            // Records field 2 so that TryReadFieldHeader below keeps reading elements only while
            // the next header is also field 2.
            fieldNumber = source.FieldNumber;
            do
            {
                // Bounds the reader to this element's length prefix; for input with headers 2, 2,
                // 1, two elements are read in this loop and field 1 goes back to the outer switch.
                global::ProtoBuf.SubItemToken __token_objectlist = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Null instance: the element reader creates the object and registers it with
                // NoteObject.
                global::PBMessage.GM_NpcShopObjectList __value = Read((global::PBMessage.GM_NpcShopObjectList)null, source);
                global::ProtoBuf.ProtoReader.EndSubItem(__token_objectlist, source);
                __list.Add(__value);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
        }
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        if (instance == null) { instance = new global::PBMessage.GM_NpcShopObjectListPack(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_NpcShopOLRequest: npcid as field 1 and shoptype as field 2, both varints.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShopOLRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShopOLRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShopOLRequest), instance.GetType());
        {
            int __val = instance.npcid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.shoptype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // Unknown fields kept on the request are appended after field 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a GM_NpcShopOLRequest; fields other than 1 and 2 are kept as extension data.
    /// </summary>
    private static global::PBMessage.GM_NpcShopOLRequest Read(global::PBMessage.GM_NpcShopOLRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShopOLRequest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.npcid = source.ReadInt32(); break;
        case 2: if (instance == null) { instance = new global::PBMessage.GM_NpcShopOLRequest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.shoptype = source.ReadInt32(); break;
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopOLRequest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // A request with no fields still decodes to an object, with npcid and shoptype at their
        // defaults.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShopOLRequest(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_NpcShopReturn: a result code, an optional name string, and five int32 varints.
    /// </summary>
    private static void Write(global::PBMessage.GM_NpcShopReturn instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::PBMessage.GM_NpcShopReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NpcShopReturn), instance.GetType());
        {
            // m_result is always written, even when it is zero.
            int __val = instance.m_result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // The name is the only optional field here: when it is null, field 2 is left out, and a
        // reader keeps whatever name its target already had.
        if(instance.name != null)
        {
            string __val = instance.name;
            // Strings use the length-delimited wire type; WriteString emits the UTF-8 byte count
            // followed by the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__val, dest);
        }
        {
            int __val = instance.num;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.currencyType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.currencyNum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.seal;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        {
            int __val = instance.bind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // Any unknown fields kept on the instance come after field 7.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reader for GM_NpcShopReturn; case 2 is the only non-numeric field and is handled in its own
    /// block.
    /// </summary>
    private static global::PBMessage.GM_NpcShopReturn Read(global::PBMessage.GM_NpcShopReturn instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
        case 1: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.m_result = source.ReadInt32(); break;
        case 2:
        {
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            // ReadString reads the length prefix and that many UTF-8 bytes; a zero length gives an
            // empty string, not null.
            string __val = source.ReadString();
            // Assignment only on non-null means a null from the reader does not clear a name
            // already set on an updated instance.
            if (__val != null) instance.name = __val;
            break;
        }
        case 3: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.num = source.ReadInt32(); break;
        case 4: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.currencyType = source.ReadInt32(); break;
        case 5: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.currencyNum = source.ReadInt32(); break;
        case 6: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.seal = source.ReadInt32(); break;
        case 7: if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); } instance.bind = source.ReadInt32(); break;
        default:
            if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance); break;
        }
        // Gives back a defaults-only object when no fields were present, with name left at
        // whatever the type's constructor sets.
        if (instance == null) { instance = new global::PBMessage.GM_NpcShopReturn(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes a GM_nTowerAllReward: m_flag as field 1, then each GM_nTowerReward in m_datas as a
    /// nested field-2 message.
    /// </summary>
    private static void Write(global::PBMessage.GM_nTowerAllReward instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Rejects subclasses of GM_nTowerAllReward before any output is produced.
        if(instance.GetType() != typeof(global::PBMessage.GM_nTowerAllReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_nTowerAllReward), instance.GetType());
        {
            // m_flag is always written, even when zero, so the output always starts with field 1.
            int __val = instance.m_flag;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__val, dest);
        }
        // A null m_datas and an empty one both write no field-2 entries.
        if(instance.m_datas != null)
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_nTowerReward> __list = instance.m_datas;
            foreach(global::PBMessage.GM_nTowerReward __item in __list)
            {
                // One field-2 header per reward entry, using the length-delimited wire type that
                // nested messages need.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // Opens the length-prefixed block for this reward; it must be closed by the
                // matching EndSubItem before the next header is written.
                global::ProtoBuf.SubItemToken __token_m_datas = global::ProtoBuf.ProtoWriter.StartSubItem(__item, dest);
                {
                    // Resolves to the GM_nTowerReward overload, which writes the entry's own
                    // fields inside the open block.
                    Write(__item, dest);
                }
                global::ProtoBuf.ProtoWriter.EndSubItem(__token_m_datas, dest);
            }
        }
        // Unknown fields stored on the object are written last, after every reward entry.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
