/*
 * Static Write and Read routines encode and decode nine message classes in the protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader. Each Write first refuses an instance
 * whose runtime type is not exactly the message class. It then writes the fields in ascending
 * field-number order and ends by writing again any unknown fields kept on the instance. Each Read
 * loops over field headers until the reader reports the end of the message, creates the instance
 * on the first field it needs, and overwrites a scalar field each time that field appears. Field
 * numbers the switch does not handle go to extension storage, so unknown data survives a Read
 * followed by a Write. Repeated long fields are written unpacked but read in either packed or
 * unpacked form.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using PBMessage;
using System;
using ProtoBuf.Serializers;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes field 1 as one header-plus-varint pair per list element, then always writes field 2,
    /// even when m_type is zero.
    /// </summary>
    private static void Write(GM_Digtreasure_send instance, ProtoWriter dest)
    {
        // Exact-type check: a subclass instance goes to ThrowUnexpectedSubtype instead of being
        // written with this class's layout, which has no slots for members a subclass adds.
        if(instance.GetType() != typeof(GM_Digtreasure_send)) ThrowUnexpectedSubtype(typeof(GM_Digtreasure_send), instance.GetType());
        System.Collections.Generic.List<long> subject = instance.m_position;
        // A null list writes nothing for field 1, and so does an empty one, so a reader cannot
        // tell these two cases apart.
        if(subject != null) {
            System.Collections.Generic.List<long>.Enumerator en = subject.GetEnumerator();
            while (en.MoveNext()) {
                // Unpacked encoding repeats the header for each element. For [3, 300] the bytes
                // are 08 03 08 AC 02: 08 is field 1 with varint wire type, and AC 02 is the varint
                // for 300.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(en.Current, dest);
            }
        }
        int subject_type = instance.m_type;
        // Unlike the list, this field has no guard, so a reader always sees field 2.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // A negative int32 is sign-extended to 64 bits before varint encoding, so -1 takes ten
        // bytes after the header.
        ProtoWriter.WriteInt32(subject_type, dest);
        // Unknown fields captured by an earlier Read on this instance are written after the known
        // ones, so they survive a decode-then-encode round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges the fields it finds into the instance passed in, or into a new object when that is
    /// null, and returns it. Fields absent from the data keep their current values.
    /// </summary>
    private static GM_Digtreasure_send Read(GM_Digtreasure_send instance, ProtoReader source)
    {
        int num;
        // ReadFieldHeader gives the next field number, or zero or less once the current message
        // ends, and that stops the loop.
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    // The object is created only when first needed and passed to NoteObject right
                    // after construction, before any field is set, so the reader has it registered
                    // from the start.
                    if(instance == null) { instance = new GM_Digtreasure_send(); ProtoReader.NoteObject(instance, source); }
                    System.Collections.Generic.List<long> subject = instance.m_position;
                    if(subject == null) subject = new System.Collections.Generic.List<long>();
                    // Wire type String here means the packed form, which is one length-prefixed
                    // block of varints, e.g. 0A 03 03 AC 02 for [3, 300]. HasSubValue returns
                    // false at the end of the block.
                    if(source.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            subject.Add(source.ReadInt64());
                        }
                        // EndSubItem must receive the token from StartSubItem so the reader leaves
                        // the block exactly at its end and the outer loop resumes at the next
                        // header.
                        ProtoReader.EndSubItem(token, source);
                    } else {
                        // Unpacked form: the header of the first value has already been read.
                        // TryReadFieldHeader takes the next header only when it has the same field
                        // number, so a run of adjacent elements is read here and any other header
                        // is left for the outer loop.
                        int field = source.FieldNumber;
                        do {
                            subject.Add(source.ReadInt64());
                        } while(source.TryReadFieldHeader(field));
                    }
                    // continue skips the extension-data step below, which runs only for field
                    // numbers no case handles.
                    continue;
                }
                case 2:
                {
                    if(instance == null) { instance = new GM_Digtreasure_send(); ProtoReader.NoteObject(instance, source); }
                    // If field 2 appears more than once, each occurrence overwrites the last, so
                    // the final value wins.
                    int newValue = source.ReadInt32();
                    instance.m_type = newValue;
                    continue;
                }
            }
            // Unrecognised field number: the instance is still created, then the raw field is
            // stored as extension data so a later Write emits it again.
            if(instance == null) { instance = new GM_Digtreasure_send(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        // Reached with a null instance only when the data held no fields and none was passed in,
        // so an empty message still yields a default object rather than null.
        if(instance == null) { instance = new GM_Digtreasure_send(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Field 1 is always written, zero included, so the smallest output is two bytes, 08 00.
    /// </summary>
    private static void Write(GM_Digtreasure_send_return instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_Digtreasure_send_return)) ThrowUnexpectedSubtype(typeof(GM_Digtreasure_send_return), instance.GetType());
        int subject = instance.code;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Uses the same loop as the Read above: create on first need, one case for field 1, extension
    /// storage for everything else.
    /// </summary>
    private static GM_Digtreasure_send_return Read(GM_Digtreasure_send_return instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_Digtreasure_send_return(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.code = newValue;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_Digtreasure_send_return(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_Digtreasure_send_return(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// The only known field is a repeated long, so a null or empty m_Gmid produces a message
    /// holding nothing but any stored extension data.
    /// </summary>
    private static void Write(GM_DiscompndRequestk instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DiscompndRequestk)) ThrowUnexpectedSubtype(typeof(GM_DiscompndRequestk), instance.GetType());
        System.Collections.Generic.List<long> subject = instance.m_Gmid;
        if(subject != null) {
            System.Collections.Generic.List<long>.Enumerator en = subject.GetEnumerator();
            while (en.MoveNext()) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(en.Current, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes m_Gmid in packed or unpacked form, with the same branch layout as field 1 of
    /// GM_Digtreasure_send.
    /// </summary>
    private static GM_DiscompndRequestk Read(GM_DiscompndRequestk instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_DiscompndRequestk(); ProtoReader.NoteObject(instance, source); }
                    System.Collections.Generic.List<long> subject = instance.m_Gmid;
                    if(subject == null) subject = new System.Collections.Generic.List<long>();
                    // Packed block: a single length-prefixed run of varints, read until
                    // HasSubValue reports the end.
                    if(source.WireType == WireType.String) {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            subject.Add(source.ReadInt64());
                        }
                        ProtoReader.EndSubItem(token, source);
                    } else {
                        int field = source.FieldNumber;
                        // Example: for the bytes 08 05 08 07 10 01 this loop reads 5 and 7.
                        // TryReadFieldHeader then meets 10, which is field 2, and does not take
                        // it, so the outer loop reads field 2 and sends it to extension data.
                        do {
                            subject.Add(source.ReadInt64());
                        } while(source.TryReadFieldHeader(field));
                    }
                    continue;
                }
            }
            if(instance == null) { instance = new GM_DiscompndRequestk(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_DiscompndRequestk(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// m_Result is always written, but the two counts are written only when they are not zero.
    /// </summary>
    private static void Write(GM_DiscompndReturnk instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DiscompndReturnk)) ThrowUnexpectedSubtype(typeof(GM_DiscompndReturnk), instance.GetType());
        int subject = instance.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        int refinCount = instance.m_RefinCount;
        // A zero count is left off the wire. A Read that merges into an existing object then keeps
        // that object's old count instead of setting it back to zero.
        if(refinCount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(refinCount, dest);
        }
        int goldCount = instance.m_GoldCount;
        if(goldCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(goldCount, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// When field 2 or 3 is missing, m_RefinCount or m_GoldCount keeps the value the instance
    /// already had, or a new object's initial value.
    /// </summary>
    private static GM_DiscompndReturnk Read(GM_DiscompndReturnk instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    // Field 1 is always present in data from the Write above, so for such input
                    // the object is normally created here.
                    if(instance == null) { instance = new GM_DiscompndReturnk(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.m_Result = newValue;
                    continue;
                }
                case 2:
                {
                    if(instance == null) { instance = new GM_DiscompndReturnk(); ProtoReader.NoteObject(instance, source); }
                    int newValue2 = source.ReadInt32();
                    instance.m_RefinCount = newValue2;
                    continue;
                }
                case 3:
                {
                    if(instance == null) { instance = new GM_DiscompndReturnk(); ProtoReader.NoteObject(instance, source); }
                    int newValue3 = source.ReadInt32();
                    instance.m_GoldCount = newValue3;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_DiscompndReturnk(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_DiscompndReturnk(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// teamID is unsigned and written as a plain varint without sign extension, so values above
    /// int.MaxValue take five bytes, not ten.
    /// </summary>
    private static void Write(GM_DissolveTeam instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DissolveTeam)) ThrowUnexpectedSubtype(typeof(GM_DissolveTeam), instance.GetType());
        uint subject = instance.teamID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(subject, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static GM_DissolveTeam Read(GM_DissolveTeam instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_DissolveTeam(); ProtoReader.NoteObject(instance, source); }
                    // Read as unsigned to match WriteUInt32, so the full uint range comes back
                    // unchanged.
                    uint newValue = source.ReadUInt32();
                    instance.teamID = newValue;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_DissolveTeam(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_DissolveTeam(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// All three ints are written every time, so even a default object costs six bytes: 08 00 10 00
    /// 18 00.
    /// </summary>
    private static void Write(GM_DressBase instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DressBase)) ThrowUnexpectedSubtype(typeof(GM_DressBase), instance.GetType());
        int subject = instance.seal;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        int subject2 = instance.bind;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject2, dest);
        int subject3 = instance.indate;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject3, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Three scalar cases. Each overwrites its field when it appears again, and fields absent from
    /// the data keep their current values.
    /// </summary>
    private static GM_DressBase Read(GM_DressBase instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_DressBase(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.seal = newValue;
                    continue;
                }
                case 2:
                {
                    if(instance == null) { instance = new GM_DressBase(); ProtoReader.NoteObject(instance, source); }
                    int newValue2 = source.ReadInt32();
                    instance.bind = newValue2;
                    continue;
                }
                case 3:
                {
                    if(instance == null) { instance = new GM_DressBase(); ProtoReader.NoteObject(instance, source); }
                    int newValue3 = source.ReadInt32();
                    instance.indate = newValue3;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_DressBase(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_DressBase(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Field 2 is a signed 64-bit value written with WriteInt64, the other three are Int32, and all
    /// four are always written.
    /// </summary>
    private static void Write(GM_Durability instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_Durability)) ThrowUnexpectedSubtype(typeof(GM_Durability), instance.GetType());
        int subject = instance.equipId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        long subject2 = instance.gmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(subject2, dest);
        int subject3 = instance.currentDurability;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject3, dest);
        int subject4 = instance.repairSpend;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject4, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Each case must read with the same width its field was written with. Field 2 uses ReadInt64
    /// to match WriteInt64, so gmid values beyond the 32-bit range come back whole.
    /// </summary>
    private static GM_Durability Read(GM_Durability instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.equipId = newValue;
                    continue;
                }
                case 2:
                {
                    if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
                    long newValue2 = source.ReadInt64();
                    instance.gmid = newValue2;
                    continue;
                }
                case 3:
                {
                    if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
                    int newValue3 = source.ReadInt32();
                    instance.currentDurability = newValue3;
                    continue;
                }
                case 4:
                {
                    if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
                    int newValue4 = source.ReadInt32();
                    instance.repairSpend = newValue4;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_Durability(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Writes eighteen fields in number order. The fifteen ints are always written, and the three
    /// strings (fields 2, 14 and 18) only when not null, using the length-delimited String wire
    /// type.
    /// </summary>
    private static void Write(GM_DynamicObject instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DynamicObject)) ThrowUnexpectedSubtype(typeof(GM_DynamicObject), instance.GetType());
        int subject = instance.m_TypeID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        System.String subject2 = instance.m_Name;
        // A null name is left off the wire. An empty string is still written as header plus a zero
        // length byte, 12 00, so null and empty stay distinct on the wire.
        if(subject2 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(subject2, dest);
        }
        int subject3 = instance.m_UsedLevel;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject3, dest);
        int subject4 = instance.m_ActObject;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject4, dest);
        int subject5 = instance.m_Kind;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject5, dest);
        int subject6 = instance.m_SubKind;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject6, dest);
        int subject7 = instance.m_Color;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject7, dest);
        int subject8 = instance.m_Weight;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject8, dest);
        int subject9 = instance.m_StackLimit;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject9, dest);
        int subject10 = instance.m_BagLimit;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject10, dest);
        int subject11 = instance.m_PickType;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject11, dest);
        // m_GetType is a data field of the message and has nothing to do with object.GetType,
        // which the subtype check above uses.
        int subject12 = instance.m_GetType;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject12, dest);
        int subject13 = instance.m_BuyGold;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject13, dest);
        System.String subject14 = instance.m_Icon;
        if(subject14 != null) {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            ProtoWriter.WriteString(subject14, dest);
        }
        int subject15 = instance.m_SellGold;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject15, dest);
        int subject16 = instance.m_ValidTime;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject16, dest);
        int subject17 = instance.m_CanDecompose;
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject17, dest);
        System.String subject18 = instance.m_Describe;
        if(subject18 != null) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            ProtoWriter.WriteString(subject18, dest);
        }
        // Extension data comes after field 18 so known fields stay in ascending order ahead of
        // anything carried over from an earlier Read.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// One case for each field number from 1 to 18. Each int case overwrites its field, and each
    /// string case assigns only when ReadString yields a non-null value.
    /// </summary>
    private static GM_DynamicObject Read(GM_DynamicObject instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.m_TypeID = newValue;
                    continue;
                }
                case 2:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    System.String name = source.ReadString();
                    // Because of the null check, a decoded value replaces m_Name only when one is
                    // produced. When field 2 repeats, the last occurrence wins.
                    if(name != null) instance.m_Name = name;
                    continue;
                }
                case 3:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue3 = source.ReadInt32();
                    instance.m_UsedLevel = newValue3;
                    continue;
                }
                case 4:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue4 = source.ReadInt32();
                    instance.m_ActObject = newValue4;
                    continue;
                }
                case 5:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue5 = source.ReadInt32();
                    instance.m_Kind = newValue5;
                    continue;
                }
                case 6:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue6 = source.ReadInt32();
                    instance.m_SubKind = newValue6;
                    continue;
                }
                case 7:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue7 = source.ReadInt32();
                    instance.m_Color = newValue7;
                    continue;
                }
                case 8:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue8 = source.ReadInt32();
                    instance.m_Weight = newValue8;
                    continue;
                }
                case 9:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue9 = source.ReadInt32();
                    instance.m_StackLimit = newValue9;
                    continue;
                }
                case 10:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue10 = source.ReadInt32();
                    instance.m_BagLimit = newValue10;
                    continue;
                }
                case 11:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue11 = source.ReadInt32();
                    instance.m_PickType = newValue11;
                    continue;
                }
                case 12:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue12 = source.ReadInt32();
                    instance.m_GetType = newValue12;
                    continue;
                }
                case 13:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue13 = source.ReadInt32();
                    instance.m_BuyGold = newValue13;
                    continue;
                }
                case 14:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    // Field 14 follows the same non-null rule as field 2, so an earlier m_Icon is
                    // kept unless a value is read.
                    System.String icon = source.ReadString();
                    if(icon != null) instance.m_Icon = icon;
                    continue;
                }
                case 15:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue14 = source.ReadInt32();
                    instance.m_SellGold = newValue14;
                    continue;
                }
                case 16:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue15 = source.ReadInt32();
                    instance.m_ValidTime = newValue15;
                    continue;
                }
                case 17:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    int newValue16 = source.ReadInt32();
                    instance.m_CanDecompose = newValue16;
                    continue;
                }
                case 18:
                {
                    if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
                    // Field 18 works the same way: only a non-null result replaces m_Describe.
                    System.String describe = source.ReadString();
                    if(describe != null) instance.m_Describe = describe;
                    continue;
                }
            }
            // Any field number outside 1 to 18 ends up here and is kept as extension data instead
            // of being dropped.
            if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if(instance == null) { instance = new GM_DynamicObject(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// A single int is always written, so the smallest output is two bytes, e.g. type_id 5 gives 08
    /// 05.
    /// </summary>
    private static void Write(GM_DynamicObjectTypeId instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(GM_DynamicObjectTypeId)) ThrowUnexpectedSubtype(typeof(GM_DynamicObjectTypeId), instance.GetType());
        int subject = instance.type_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(subject, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Same single-field loop as the Read for GM_DissolveTeam, but it reads a signed Int32 into
    /// type_id.
    /// </summary>
    private static GM_DynamicObjectTypeId Read(GM_DynamicObjectTypeId instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                {
                    if(instance == null) { instance = new GM_DynamicObjectTypeId(); ProtoReader.NoteObject(instance, source); }
                    int newValue = source.ReadInt32();
                    instance.type_id = newValue;
                    continue;
                }
            }
            if(instance == null) { instance = new GM_DynamicObjectTypeId(); ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        // The return value is never null for empty input, as in every Read in this class.
        if(instance == null) { instance = new GM_DynamicObjectTypeId(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
}
