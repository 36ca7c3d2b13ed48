/*
 * Reads several PBMessage types from a protobuf stream and writes several of them back, using
 * protobuf-net's low-level ProtoReader and ProtoWriter, and also resolves a type to its integer
 * key for the model. Each Write method rejects subclasses and writes every known field as a tag
 * and value, in field-number order. Nested messages go through the matching Write overload between
 * StartSubItem and EndSubItem, and any unknown fields kept on the object are appended last. Each
 * Read method loops over field headers until the message or sub-item ends and dispatches on the
 * field number. It creates the target object on the first field, or at the end if no field came,
 * and stores unrecognised fields as extension data so a later Write emits them again.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
#pragma warning disable 1591, 0612

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills an SM_MessageSourceRecord from the current message or sub-item. A non-null instance is
    /// updated in place, so fields missing from the stream keep their existing values, and a null
    /// instance yields a new object.
    /// </summary>
    private static PBMessage.SM_MessageSourceRecord Read(PBMessage.SM_MessageSourceRecord instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, and a value of 0 or less once the current
        // message or length-limited sub-item has no more bytes, which ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1:
                {
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it with the reader before any value is stored on it; every case
                    // repeats this so whichever field comes first creates it.
                    if (instance == null) {
                        PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // Field 1 is a 64-bit varint, and if field 1 occurs twice the later value
                    // overwrites the earlier one.
                    long val = source.ReadInt64();
                    instance.id = val;
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    string val = source.ReadString();
                    // The null check keeps the existing content value whenever the reader yields
                    // null.
                    if (val != null) instance.content = val;
                    break;
                }
                case 3:
                {
                    if (instance == null) {
                        PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    int val = source.ReadInt32();
                    instance.tag = val;
                    break;
                }
                case 4:
                {
                    if (instance == null) {
                        PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    string val = source.ReadString();
                    if (val != null) instance.send_time = val;
                    break;
                }
                // Unknown field numbers are not dropped: AppendExtensionData keeps the raw field
                // on the instance so a Write of this object can emit it again.
                default:
                {
                    if (instance == null) {
                        PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        // Covers an empty message: with no field headers the loop body never runs, so the object
        // is made here and the method never returns null.
        if (instance == null) {
            PBMessage.SM_MessageSourceRecord typedInstance = new PBMessage.SM_MessageSourceRecord();
            ProtoReader.NoteObject(typedInstance, source);
            instance = typedInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes SM_PVEJoinDataTran as field 1 fbid, then one length-delimited field 2 entry per
    /// roleInfoTran element, then any extension data.
    /// </summary>
    private static void Write(PBMessage.SM_PVEJoinDataTran instance, ProtoWriter dest)
    {
        // Only the exact type is accepted; a derived instance throws here rather than being
        // written with just the base fields.
        if(instance.GetType() != typeof(PBMessage.SM_PVEJoinDataTran))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.SM_PVEJoinDataTran), instance.GetType());
        {
            // Unlike the SM_requester writer, fbid has no default check, so field 1 is written
            // even when it is 0.
            uint val = instance.fbid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
        }
        // A null list writes nothing, and each element gets its own header, so three roles produce
        // three separate field-2 entries.
        if (instance.roleInfoTran != null) {
            List<PBMessage.GM_RoleInfoTran> list = instance.roleInfoTran;
            foreach (PBMessage.GM_RoleInfoTran value in list) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem and EndSubItem must be paired around the nested Write so the writer
                // can prefix the element with its byte length.
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields captured by Read are written after all known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads SM_PVEJoinDataTran; each field-2 entry is parsed by the GM_RoleInfoTran Read overload.
    /// </summary>
    private static PBMessage.SM_PVEJoinDataTran Read(PBMessage.SM_PVEJoinDataTran instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1:
                {
                    if (instance == null) {
                        PBMessage.SM_PVEJoinDataTran typedInstance = new PBMessage.SM_PVEJoinDataTran();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    uint val = source.ReadUInt32();
                    instance.fbid = val;
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        PBMessage.SM_PVEJoinDataTran typedInstance = new PBMessage.SM_PVEJoinDataTran();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // Elements are added to the list already held in instance.roleInfoTran, or to
                    // a new List when that is null.
                    List<PBMessage.GM_RoleInfoTran> list = instance.roleInfoTran;
                    if (list == null) list = new List<PBMessage.GM_RoleInfoTran>();
                    // Saves the current field number so the loop below can tell which following
                    // header continues the same run.
                    int fieldNumberForMerge = source.FieldNumber;
                    // The first element's header is already consumed. After each element,
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // number: headers 2, 2, 2, 1 read three roles here, and then the outer loop
                    // handles field 1.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read build a fresh GM_RoleInfoTran for
                        // every element, so consecutive elements never merge.
                        PBMessage.GM_RoleInfoTran newInstance = Read((PBMessage.GM_RoleInfoTran)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(newInstance);
                    } while(source.TryReadFieldHeader(fieldNumberForMerge));
                    break;
                }
                default:
                {
                    if (instance == null) {
                        PBMessage.SM_PVEJoinDataTran typedInstance = new PBMessage.SM_PVEJoinDataTran();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (instance == null) {
            PBMessage.SM_PVEJoinDataTran typedInstance = new PBMessage.SM_PVEJoinDataTran();
            ProtoReader.NoteObject(typedInstance, source);
            instance = typedInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes the SM_requester fields in order 1 to 8. Numeric fields equal to 0 and a null or
    /// empty serverName are skipped, so a zero serverID and zero requesttime add no bytes at all.
    /// </summary>
    private static void Write(PBMessage.SM_requester instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.SM_requester))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.SM_requester), instance.GetType());
        {
            uint val = instance.serverID;
            // Because 0 is not written, a reader sees no field 1 and keeps whatever value its
            // target object already had.
            if(val != default(uint)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            uint val = instance.requesttime;
            if(val != default(uint)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            byte[] val = instance.targetinfo;
            // Byte arrays are written whenever they are non-null, so an empty array still emits a
            // field-3 header with length 0.
            if (val != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteBytes(val, dest);
            }
        }
        // Role entries are field 4 in this message, written one length-delimited entry per element
        // as in SM_PVEJoinDataTran.
        if (instance.roleInfoTran != null) {
            List<PBMessage.GM_RoleInfoTran> list = instance.roleInfoTran;
            foreach (PBMessage.GM_RoleInfoTran value in list) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            uint val = instance.searchTime;
            if(val != default(uint)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            uint val = instance.delta;
            if(val != default(uint)) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            string val = instance.serverName;
            // serverName is skipped when null or empty, whereas clientIP in the
            // SP_BindTestAccountRequest writer is skipped only when null.
            if (val != null && val != "") {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        {
            byte[] val = instance.logbase;
            if (val != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteBytes(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads SM_requester; field 4 uses the same same-number run loop as the PVE join message.
    /// </summary>
    private static PBMessage.SM_requester Read(PBMessage.SM_requester instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    uint val = source.ReadUInt32();
                    instance.serverID = val;
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    uint val = source.ReadUInt32();
                    instance.requesttime = val;
                    break;
                }
                case 3:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // AppendBytes is given the current array, so a second field-3 entry is
                    // appended to the bytes already held rather than replacing them; the result is
                    // stored only when non-null.
                    byte[] val = ProtoReader.AppendBytes(instance.targetinfo, source);
                    if (val != null) instance.targetinfo = val;
                    break;
                }
                case 4:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    List<PBMessage.GM_RoleInfoTran> list = instance.roleInfoTran;
                    if (list == null) list = new List<PBMessage.GM_RoleInfoTran>();
                    int fieldNumberForMerge = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        PBMessage.GM_RoleInfoTran newInstance = Read((PBMessage.GM_RoleInfoTran)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(newInstance);
                    } while(source.TryReadFieldHeader(fieldNumberForMerge));
                    break;
                }
                case 5:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    uint val = source.ReadUInt32();
                    instance.searchTime = val;
                    break;
                }
                case 6:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    uint val = source.ReadUInt32();
                    instance.delta = val;
                    break;
                }
                case 7:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    string val = source.ReadString();
                    if (val != null) instance.serverName = val;
                    break;
                }
                case 8:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // logbase follows the same append rule as targetinfo.
                    byte[] val = ProtoReader.AppendBytes(instance.logbase, source);
                    if (val != null) instance.logbase = val;
                    break;
                }
                default:
                {
                    if (instance == null) {
                        PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (instance == null) {
            PBMessage.SM_requester typedInstance = new PBMessage.SM_requester();
            ProtoReader.NoteObject(typedInstance, source);
            instance = typedInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes SM_TopFightRankFull, whose only known field is rankdata as field 1, with each
    /// GM_TopFightRankSingle as its own length-delimited entry; a null list writes only extension
    /// data.
    /// </summary>
    private static void Write(PBMessage.SM_TopFightRankFull instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.SM_TopFightRankFull))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.SM_TopFightRankFull), instance.GetType());
        if (instance.rankdata != null) {
            List<PBMessage.GM_TopFightRankSingle> list = instance.rankdata;
            foreach (PBMessage.GM_TopFightRankSingle value in list) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads SM_TopFightRankFull; an empty message still yields a new object, with rankdata left as
    /// the constructor set it.
    /// </summary>
    private static PBMessage.SM_TopFightRankFull Read(PBMessage.SM_TopFightRankFull instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1:
                {
                    if (instance == null) {
                        PBMessage.SM_TopFightRankFull typedInstance = new PBMessage.SM_TopFightRankFull();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // Entries are added to instance.rankdata, or to a new List when it is null,
                    // and consecutive field-1 headers are read in one pass.
                    List<PBMessage.GM_TopFightRankSingle> list = instance.rankdata;
                    if (list == null) list = new List<PBMessage.GM_TopFightRankSingle>();
                    int fieldNumberForMerge = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        PBMessage.GM_TopFightRankSingle newInstance = Read((PBMessage.GM_TopFightRankSingle)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(newInstance);
                    } while(source.TryReadFieldHeader(fieldNumberForMerge));
                    break;
                }
                default:
                {
                    if (instance == null) {
                        PBMessage.SM_TopFightRankFull typedInstance = new PBMessage.SM_TopFightRankFull();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (instance == null) {
            PBMessage.SM_TopFightRankFull typedInstance = new PBMessage.SM_TopFightRankFull();
            ProtoReader.NoteObject(typedInstance, source);
            instance = typedInstance;
        }
        return instance;
    }
    /// <summary>
    /// Writes SP_BindTestAccountRequest as field 1, the nested GM_BindTestAccountRequest, then
    /// field 2, clientIP, then any extension data.
    /// </summary>
    private static void Write(PBMessage.SP_BindTestAccountRequest instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.SP_BindTestAccountRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.SP_BindTestAccountRequest), instance.GetType());
        {
            // A null sub-message is left out entirely; otherwise the GM_BindTestAccountRequest
            // Write overload fills a length-prefixed field 1.
            if (instance.bindTestAccountRequest != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(instance.bindTestAccountRequest, dest);
                Write(instance.bindTestAccountRequest, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            string val = instance.clientIP;
            // Only null is skipped here, so an empty clientIP still writes a field-2 header with
            // length 0.
            if (val != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads SP_BindTestAccountRequest; field 1 is parsed by the GM_BindTestAccountRequest Read
    /// overload inside a sub-item.
    /// </summary>
    private static PBMessage.SP_BindTestAccountRequest Read(PBMessage.SP_BindTestAccountRequest instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1:
                {
                    if (instance == null) {
                        PBMessage.SP_BindTestAccountRequest typedInstance = new PBMessage.SP_BindTestAccountRequest();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // The existing sub-message is passed to Read instead of null. A repeated field
                    // 1 therefore merges into the same object: values in the later copy overwrite,
                    // and fields it lacks keep their earlier values.
                    PBMessage.GM_BindTestAccountRequest val = instance.bindTestAccountRequest;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PBMessage.GM_BindTestAccountRequest newVal = Read(val, source);
                    ProtoReader.EndSubItem(token, source);
                    // The property is replaced only when the nested Read returns a non-null
                    // object.
                    if (newVal != null) instance.bindTestAccountRequest = newVal;
                    break;
                }
                case 2:
                {
                    if (instance == null) {
                        PBMessage.SP_BindTestAccountRequest typedInstance = new PBMessage.SP_BindTestAccountRequest();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    // A repeated field 2 overwrites the earlier clientIP; a null result leaves the
                    // current value.
                    string val = source.ReadString();
                    if (val != null) instance.clientIP = val;
                    break;
                }
                default:
                {
                    if (instance == null) {
                        PBMessage.SP_BindTestAccountRequest typedInstance = new PBMessage.SP_BindTestAccountRequest();
                        ProtoReader.NoteObject(typedInstance, source);
                        instance = typedInstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        if (instance == null) {
            PBMessage.SP_BindTestAccountRequest typedInstance = new PBMessage.SP_BindTestAccountRequest();
            ProtoReader.NoteObject(typedInstance, source);
            instance = typedInstance;
        }
        return instance;
    }

    /// <summary>
    /// Looks the type up in the knownTypes dictionary and returns its stored key, or -1 for any
    /// type that has no entry.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int value;
        if(knownTypes.TryGetValue(type, out value)) return value;
        return -1;
    }
}
#pragma warning restore 1591, 0612
