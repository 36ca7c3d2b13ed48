/*
 * Encodes and decodes a range of protobuf messages by hand, as static Read and Write overloads on
 * a partial TypeModel subclass; the compile-time type of the instance argument picks the overload.
 * Each Write rejects subclasses, emits the known fields in ascending number with the wire types
 * the contracts declare, then appends any stored unknown fields. Each Read loops over field
 * headers until ReadFieldHeader returns 0, creates the instance when the first field arrives,
 * registers it with NoteObject and sends unrecognized numbers to extension data. Nested messages
 * recurse into the matching overload, always between StartSubItem and EndSubItem.
 */
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Decodes field 1 into m_flag as a varint int and field 2 as a run of nested GM_nTowerReward
    /// messages. A non-null instance passed in is filled in place; a null one is replaced by a new
    /// object.
    /// </summary>
    private static GM_nTowerAllReward Read(GM_nTowerAllReward instance, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive result is the field number to dispatch on.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creating the object lazily, and calling NoteObject straight after, registers it with
            // the reader before any nested read, and only once per call.
            if (instance == null)
            {
                instance = new GM_nTowerAllReward();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.m_flag = reader.ReadInt32();
                    break;
                case 2:
                {
                    // Reuses m_datas when it already exists, so reading into a populated instance
                    // adds to the existing entries rather than replacing them.
                    List<GM_nTowerReward> list = instance.m_datas ?? new List<GM_nTowerReward>();
                    // The current field number is kept so that TryReadFieldHeader can consume
                    // consecutive repeats of field 2 in one pass. A header with any other number
                    // ends the do-while and is dispatched by the outer loop instead.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem bounds the reader to this element's length prefix, so the
                        // nested Read's header loop reaches 0 at the element's end. EndSubItem
                        // must then close the element before the next header is read.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is decoded from a null instance, so every entry is a fresh
                        // object. Because Read never returns null, an empty sub-item still adds an
                        // all-default element.
                        GM_nTowerReward item = Read((GM_nTowerReward)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown field numbers are copied into the instance's extension storage
                    // rather than dropped, and the Write methods' AppendExtensionData later emits
                    // them again.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // A zero-length message produces no headers, yet the caller still gets a non-null instance
        // that has been registered with the reader.
        if (instance == null)
        {
            instance = new GM_nTowerAllReward();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_nTowerReward instance, ProtoWriter writer)
    {
        // Only the exact class is serialized. A derived instance goes to ThrowUnexpectedSubtype
        // instead of being written with this class's field layout.
        if (instance.GetType() != typeof(GM_nTowerReward))
        {
            ThrowUnexpectedSubtype(typeof(GM_nTowerReward), instance.GetType());
        }
        // Both fields are written unconditionally as varints, each header immediately before its
        // value, so an m_objnum of 0 still appears as field 2 with value 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_objid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.m_objnum, writer);
        // Any unknown fields kept from an earlier Read are written after the known ones, which
        // lets them survive a read-then-write.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_nTowerReward Read(GM_nTowerReward instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_nTowerReward();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.m_objid = reader.ReadInt32();
                    break;
                case 2:
                    instance.m_objnum = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_nTowerReward();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_ObjDrop instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_ObjDrop))
        {
            ThrowUnexpectedSubtype(typeof(GM_ObjDrop), instance.GetType());
        }
        // Fields 1 to 4 are written unconditionally, matching their required contract flags. The
        // two floats use Fixed32 headers to match FixedSize, so each takes exactly four bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.DropID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.objID, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(instance.objposx, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(instance.objposy, writer);
        // forgeLV and objCount are written only when non-zero, mirroring their DefaultValue of 0.
        // For example, forgeLV 3 with objCount 0 emits field 5 = 3 and no field 6, and Read then
        // leaves objCount at its initial 0.
        int forgeLevel = instance.forgeLV;
        if (forgeLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(forgeLevel, writer);
        }
        uint objCount = instance.objCount;
        if (objCount != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(objCount, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_ObjDrop Read(GM_ObjDrop instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_ObjDrop();
                ProtoReader.NoteObject(instance, reader);
            }
            // Fields may arrive in any order. Each case overwrites its property, so if a field
            // number repeats, the last value wins.
            switch (field)
            {
                case 1:
                    instance.DropID = reader.ReadUInt32();
                    break;
                case 2:
                    instance.objID = reader.ReadUInt32();
                    break;
                case 3:
                    instance.objposx = reader.ReadSingle();
                    break;
                case 4:
                    instance.objposy = reader.ReadSingle();
                    break;
                case 5:
                    instance.forgeLV = reader.ReadInt32();
                    break;
                case 6:
                    instance.objCount = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_ObjDrop();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_Object instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_Object))
        {
            ThrowUnexpectedSubtype(typeof(GM_Object), instance.GetType());
        }
        // objectid and count are always written, as a signed and an unsigned varint respectively.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.objectid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.count, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_Object Read(GM_Object instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_Object();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.objectid = reader.ReadInt32();
                    break;
                case 2:
                    instance.count = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_Object();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_OnlineData instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_OnlineData))
        {
            ThrowUnexpectedSubtype(typeof(GM_OnlineData), instance.GetType());
        }
        // lefttime is always written, so an unassigned value goes out as 0 because of its getter.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.lefttime, writer);
        List<GM_RewardObject> objects = instance.objects;
        // Each list element becomes its own length-delimited field 2 entry. StartSubItem and
        // EndSubItem around the nested Write let the writer fill in that entry's length prefix; an
        // empty list writes nothing.
        if (objects != null)
        {
            foreach (GM_RewardObject item in objects)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_OnlineData Read(GM_OnlineData instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_OnlineData();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.lefttime = reader.ReadInt32();
                    break;
                case 2:
                {
                    // objects is created with the object, so decoded rewards are added to the
                    // existing list. Reading twice into one instance therefore accumulates
                    // entries.
                    List<GM_RewardObject> list = instance.objects ?? new List<GM_RewardObject>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        GM_RewardObject item = Read((GM_RewardObject)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_OnlineData();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_OtherActivity instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_OtherActivity))
        {
            ThrowUnexpectedSubtype(typeof(GM_OtherActivity), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.activityid, writer);
        // The three optional fields are emitted only when they differ from their defaults. For
        // example, an activity with hasgift false, name "" and pos 0 writes only field 1.
        bool hasGift = instance.hasgift;
        if (hasGift)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hasGift, writer);
        }
        string name = instance.name;
        if (!string.IsNullOrEmpty(name))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int pos = instance.pos;
        if (pos != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(pos, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_OtherActivity Read(GM_OtherActivity instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_OtherActivity();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.activityid = reader.ReadInt32();
                    break;
                case 2:
                    instance.hasgift = reader.ReadBoolean();
                    break;
                case 3:
                {
                    // Only a non-null string replaces name, so otherwise name keeps the
                    // empty-string value it started with.
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        instance.name = name;
                    }
                    break;
                }
                case 4:
                    instance.pos = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_OtherActivity();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_OtherActivityClass instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_OtherActivityClass))
        {
            ThrowUnexpectedSubtype(typeof(GM_OtherActivityClass), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.activityclass, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_OtherActivityClass Read(GM_OtherActivityClass instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_OtherActivityClass();
                ProtoReader.NoteObject(instance, reader);
            }
            // There is a single known field, tested with an if; every other number goes to
            // extension data.
            if (field == 1)
            {
                instance.activityclass = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            instance = new GM_OtherActivityClass();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_OtherActivityPack instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_OtherActivityPack))
        {
            ThrowUnexpectedSubtype(typeof(GM_OtherActivityPack), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.roleid, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.activityclass, writer);
        // Each activity is written as a nested message under field 3 through the GM_OtherActivity
        // overload above, so every entry's default-valued optional fields are skipped there too.
        List<GM_OtherActivity> activities = instance.activitys;
        if (activities != null)
        {
            foreach (GM_OtherActivity item in activities)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_OtherActivityPack Read(GM_OtherActivityPack instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_OtherActivityPack();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.roleid = reader.ReadInt32();
                    break;
                case 2:
                    instance.activityclass = reader.ReadInt32();
                    break;
                case 3:
                {
                    // Decoded activities are added to the existing activitys list, which is never
                    // null for this class.
                    List<GM_OtherActivity> list = instance.activitys ?? new List<GM_OtherActivity>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        GM_OtherActivity item = Read((GM_OtherActivity)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_OtherActivityPack();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_OtherPlayerResult instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_OtherPlayerResult))
        {
            ThrowUnexpectedSubtype(typeof(GM_OtherPlayerResult), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.targetid, writer);
        // One token variable serves every nested item; each StartSubItem is closed by its matching
        // EndSubItem before the next one opens.
        SubItemToken token;
        GM_CheckRoleInfo roleInfo = instance.roleinfo;
        // roleinfo is written only when non-null, which matches its optional null default;
        // ganginfo below is handled the same way under field 5.
        if (roleInfo != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(roleInfo, writer);
            Write(roleInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // title is always written, even though it sits between two optional nested fields.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.title, writer);
        List<GMEquipInfo> equip = instance.equip;
        if (equip != null)
        {
            foreach (GMEquipInfo item in equip)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        GM_GangInfoResult gangInfo = instance.ganginfo;
        if (gangInfo != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(gangInfo, writer);
            Write(gangInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // viplevel is written only when non-zero, so a reader that sees no field 6 keeps 0.
        int vipLevel = instance.viplevel;
        if (vipLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vipLevel, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    private static GM_OtherPlayerResult Read(GM_OtherPlayerResult instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new GM_OtherPlayerResult();
                ProtoReader.NoteObject(instance, reader);
            }
            SubItemToken token;
            switch (field)
            {
                case 1:
                    instance.targetid = reader.ReadInt32();
                    break;
                case 2:
                {
                    // The existing roleinfo is handed to Read, so with the Read pattern used here
                    // a repeated field 2 fills that object rather than starting a new one. The
                    // result replaces roleinfo only when it is non-null.
                    GM_CheckRoleInfo current = instance.roleinfo;
                    token = ProtoReader.StartSubItem(reader);
                    GM_CheckRoleInfo roleInfo = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (roleInfo != null)
                    {
                        instance.roleinfo = roleInfo;
                    }
                    break;
                }
                case 3:
                    instance.title = reader.ReadInt32();
                    break;
                case 4:
                {
                    // Equipment entries are decoded as fresh objects and added to the existing
                    // equip list, one per consecutive field 4 header.
                    List<GMEquipInfo> list = instance.equip ?? new List<GMEquipInfo>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        GMEquipInfo item = Read((GMEquipInfo)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                {
                    // ganginfo is merged the same way as roleinfo: the current value is passed in,
                    // and a non-null result is stored back.
                    GM_GangInfoResult current = instance.ganginfo;
                    token = ProtoReader.StartSubItem(reader);
                    GM_GangInfoResult gangInfo = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (gangInfo != null)
                    {
                        instance.ganginfo = gangInfo;
                    }
                    break;
                }
                case 6:
                    instance.viplevel = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new GM_OtherPlayerResult();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    private static void Write(GM_PackageGridNotify instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(GM_PackageGridNotify))
        {
            ThrowUnexpectedSubtype(typeof(GM_PackageGridNotify), instance.GetType());
        }
        // Both required ints are written unconditionally, so a PackID of 0 still produces field 1
        // with the value 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.PackID, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.ValidCount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
