/*
 * Converts ten message types, GM_FightMatchResult through GM_FlopReTurn, to and from the protocol
 * buffer wire format as static Read and Write overload pairs on the partial PBMessageSerializer
 * type model. Each Read walks the field headers from a ProtoReader and creates its target only
 * when the first field arrives, registering it with NoteObject. It stores each known field by
 * number and keeps unknown ones as extension data. Each Write first rejects subclasses, then emits
 * known fields in ascending field-number order and appends the stored extension data last. Nested
 * messages (GM_FlashSaleObject inside GM_FlashSaleData, GM_CardInfo inside GM_FlopReTurn) go
 * through the matching overloads between StartSubItem and EndSubItem, which frame them as
 * length-delimited records. Some fields are left out on write when null, empty or zero, so on read
 * the target keeps whatever value it already had for them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Decodes a GM_FightMatchResult from source. When a non-null instance is passed, incoming
    /// fields are stored into it, so a second payload merges over the first and the last value wins
    /// for each scalar; otherwise a new instance is built. The loop stops when ReadFieldHeader
    /// returns 0, which happens at the end of the stream or at the end of the enclosing sub-item.
    /// </summary>
    static GM_FightMatchResult Read(GM_FightMatchResult gM_FightMatchResult, ProtoReader source)
    {
        int num;
        // A header packs the field number and wire type into one varint. For example, the byte 8
        // is (1 << 3) | 0, meaning field 1 as a varint, so num becomes 1 and case 1 runs.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is created only once a field actually arrives and is noted with
                    // the reader straight away, before any value is stored. The same guard is
                    // repeated in every case because any field number may be the first one in the
                    // payload.
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value, source);
                        gM_FightMatchResult = value;
                    }
                    // Read as a signed varint. A negative result such as -1 takes ten bytes on the
                    // wire, because int32 values are sign-extended to 64 bits in this encoding.
                    int num2 = source.ReadInt32();
                    gM_FightMatchResult.result = num2;
                    continue;
                }
                case 2:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value2 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value2, source);
                        gM_FightMatchResult = value2;
                    }
                    // Read as an unsigned varint, so topfightlevel, like serverID, topfightstar,
                    // topfightstarMax and vipLv, can hold any value from 0 to 4294967295.
                    uint num3 = source.ReadUInt32();
                    gM_FightMatchResult.topfightlevel = num3;
                    continue;
                }
                case 3:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value3 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value3, source);
                        gM_FightMatchResult = value3;
                    }
                    int num4 = source.ReadInt32();
                    gM_FightMatchResult.topfightwin = num4;
                    continue;
                }
                case 4:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value4 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value4, source);
                        gM_FightMatchResult = value4;
                    }
                    int num5 = source.ReadInt32();
                    gM_FightMatchResult.topfightloss = num5;
                    continue;
                }
                case 5:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value5 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value5, source);
                        gM_FightMatchResult = value5;
                    }
                    uint num6 = source.ReadUInt32();
                    gM_FightMatchResult.serverID = num6;
                    continue;
                }
                case 6:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value6 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value6, source);
                        gM_FightMatchResult = value6;
                    }
                    int num7 = source.ReadInt32();
                    gM_FightMatchResult.profession = num7;
                    continue;
                }
                case 7:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value7 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value7, source);
                        gM_FightMatchResult = value7;
                    }
                    string text = source.ReadString();
                    // A null string from the reader leaves serverName as it was, so a value
                    // already present in an instance being merged into is kept.
                    if (text != null)
                    {
                        gM_FightMatchResult.serverName = text;
                    }
                    continue;
                }
                case 8:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value8 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value8, source);
                        gM_FightMatchResult = value8;
                    }
                    string text2 = source.ReadString();
                    // Same null guard as serverName; a missing or null targetname never overwrites
                    // an existing one.
                    if (text2 != null)
                    {
                        gM_FightMatchResult.targetname = text2;
                    }
                    continue;
                }
                case 9:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value9 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value9, source);
                        gM_FightMatchResult = value9;
                    }
                    uint num8 = source.ReadUInt32();
                    gM_FightMatchResult.topfightstar = num8;
                    continue;
                }
                case 10:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value10 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value10, source);
                        gM_FightMatchResult = value10;
                    }
                    // Field 10 is a repeated int32. It can arrive in either of two encodings, so
                    // the branch below picks one by the wire type of the header that was just
                    // read.
                    List<int> fashionInfo = gM_FightMatchResult.fashionInfo;
                    if (fashionInfo == null)
                    {
                        fashionInfo = new List<int>();
                    }
                    // Wire type String means packed: one length-prefixed block of varints. For the
                    // values 3 and 5 the bytes are 82, 2, 3, 5, where 82 is (10 << 3) | 2.
                    // HasSubValue stops once the two payload bytes are used up.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            fashionInfo.Add(source.ReadInt32());
                        }
                        // EndSubItem must get the token from the matching StartSubItem so that the
                        // reader returns to the outer message's bounds before the next header is
                        // read.
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // Otherwise every value carries its own header; the same list then reads
                        // 80, 3, 80, 5. TryReadFieldHeader consumes the next header only if it is
                        // field 10 again, so a run of entries is read in one pass and any other
                        // header is left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            fashionInfo.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                case 11:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value11 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value11, source);
                        gM_FightMatchResult = value11;
                    }
                    uint num10 = source.ReadUInt32();
                    gM_FightMatchResult.topfightstarMax = num10;
                    continue;
                }
                case 12:
                {
                    if (gM_FightMatchResult == null)
                    {
                        GM_FightMatchResult value12 = new GM_FightMatchResult();
                        ProtoReader.NoteObject(value12, source);
                        gM_FightMatchResult = value12;
                    }
                    uint num11 = source.ReadUInt32();
                    gM_FightMatchResult.vipLv = num11;
                    continue;
                }
            }
            // Reached only for field numbers that no case matched, because every case ends with
            // continue. The raw field is kept as extension data on the object so that Write can
            // emit it again.
            if (gM_FightMatchResult == null)
            {
                GM_FightMatchResult value13 = new GM_FightMatchResult();
                ProtoReader.NoteObject(value13, source);
                gM_FightMatchResult = value13;
            }
            source.AppendExtensionData(gM_FightMatchResult);
        }
        // An empty payload with no headers at all still returns a fresh, noted instance rather
        // than null.
        if (gM_FightMatchResult == null)
        {
            GM_FightMatchResult value14 = new GM_FightMatchResult();
            ProtoReader.NoteObject(value14, source);
            gM_FightMatchResult = value14;
        }
        return gM_FightMatchResult;
    }
    /// <summary>
    /// Encodes a GM_FightMatchResult field by field in number order. The numeric fields 1 to 6, 9,
    /// 11 and 12 are written even when zero, so every encoded message carries them. The caller must
    /// pass a non-null instance, because GetType is called on it first.
    /// </summary>
    static void Write(GM_FightMatchResult gM_FightMatchResult, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
        // instead of being written with the base layout.
        if (gM_FightMatchResult.GetType() != typeof(GM_FightMatchResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FightMatchResult), gM_FightMatchResult.GetType());
        }
        int result = gM_FightMatchResult.result;
        // The header for field 1 as a varint is the single byte 8, which is (1 << 3) | 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        uint topfightlevel = gM_FightMatchResult.topfightlevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(topfightlevel, dest);
        int topfightwin = gM_FightMatchResult.topfightwin;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(topfightwin, dest);
        int topfightloss = gM_FightMatchResult.topfightloss;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(topfightloss, dest);
        uint serverID = gM_FightMatchResult.serverID;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(serverID, dest);
        int profession = gM_FightMatchResult.profession;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(profession, dest);
        string serverName = gM_FightMatchResult.serverName;
        // serverName is skipped only when null. An empty string is still written as header 58
        // followed by length 0, so it reads back as an empty string.
        if (serverName != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(serverName, dest);
        }
        string targetname = gM_FightMatchResult.targetname;
        // targetname is also skipped when it is empty. Both null and empty therefore produce no
        // field 8, and on read the target keeps the targetname it already had.
        if (targetname != null && targetname != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(targetname, dest);
        }
        uint topfightstar = gM_FightMatchResult.topfightstar;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(topfightstar, dest);
        // A null list writes no field 10 at all, which is the same wire result as an empty list.
        if (gM_FightMatchResult.fashionInfo != null)
        {
            List<int> fashionInfo = gM_FightMatchResult.fashionInfo;
            foreach (int current in fashionInfo)
            {
                // Written unpacked, with a header byte 80 before every value. The Read loop above
                // accepts this through its non-packed branch.
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(current, dest);
            }
        }
        uint topfightstarMax = gM_FightMatchResult.topfightstarMax;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(topfightstarMax, dest);
        uint vipLv = gM_FightMatchResult.vipLv;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(vipLv, dest);
        // Extension data that Read captured for unknown fields is written after all known fields.
        ProtoWriter.AppendExtensionData(gM_FightMatchResult, dest);
    }
    /// <summary>
    /// Decodes a GM_FightStatueChange using the same lazy-create and merge pattern as the other
    /// Reads. It has two known fields: field 1 is decoded as a boolean from a varint, and field 2
    /// as a signed int32.
    /// </summary>
    static GM_FightStatueChange Read(GM_FightStatueChange gM_FightStatueChange, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FightStatueChange == null)
                    {
                        GM_FightStatueChange value = new GM_FightStatueChange();
                        ProtoReader.NoteObject(value, source);
                        gM_FightStatueChange = value;
                    }
                    bool flag = source.ReadBoolean();
                    gM_FightStatueChange.battlestate = flag;
                    continue;
                }
                case 2:
                {
                    if (gM_FightStatueChange == null)
                    {
                        GM_FightStatueChange value2 = new GM_FightStatueChange();
                        ProtoReader.NoteObject(value2, source);
                        gM_FightStatueChange = value2;
                    }
                    int num2 = source.ReadInt32();
                    gM_FightStatueChange.lastsec = num2;
                    continue;
                }
            }
            // Unknown field numbers are preserved as extension data here too, with the object
            // created first if this is the first field seen.
            if (gM_FightStatueChange == null)
            {
                GM_FightStatueChange value3 = new GM_FightStatueChange();
                ProtoReader.NoteObject(value3, source);
                gM_FightStatueChange = value3;
            }
            source.AppendExtensionData(gM_FightStatueChange);
        }
        if (gM_FightStatueChange == null)
        {
            GM_FightStatueChange value4 = new GM_FightStatueChange();
            ProtoReader.NoteObject(value4, source);
            gM_FightStatueChange = value4;
        }
        return gM_FightStatueChange;
    }
    static void Write(GM_FightStatueChange gM_FightStatueChange, ProtoWriter dest)
    {
        // A GM_FightStatueChange subclass is rejected before anything is written, so a partial
        // message never reaches dest.
        if (gM_FightStatueChange.GetType() != typeof(GM_FightStatueChange))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FightStatueChange), gM_FightStatueChange.GetType());
        }
        // battlestate is always written, with false as 0 and true as 1, even though lastsec below
        // is optional.
        bool battlestate = gM_FightStatueChange.battlestate;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(battlestate, dest);
        int lastsec = gM_FightStatueChange.lastsec;
        // A lastsec of 0 produces no field 2. On read, the target then keeps its earlier lastsec,
        // or whatever a new instance started with.
        if (lastsec != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(lastsec, dest);
        }
        ProtoWriter.AppendExtensionData(gM_FightStatueChange, dest);
    }
    /// <summary>
    /// Decodes a GM_FinishFB. fbid is read as an unsigned varint and quitType as a signed one, and
    /// any other field number becomes extension data.
    /// </summary>
    static GM_FinishFB Read(GM_FinishFB gM_FinishFB, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FinishFB == null)
                    {
                        GM_FinishFB value = new GM_FinishFB();
                        ProtoReader.NoteObject(value, source);
                        gM_FinishFB = value;
                    }
                    uint num2 = source.ReadUInt32();
                    gM_FinishFB.fbid = num2;
                    continue;
                }
                case 2:
                {
                    if (gM_FinishFB == null)
                    {
                        GM_FinishFB value2 = new GM_FinishFB();
                        ProtoReader.NoteObject(value2, source);
                        gM_FinishFB = value2;
                    }
                    int num3 = source.ReadInt32();
                    gM_FinishFB.quitType = num3;
                    continue;
                }
            }
            if (gM_FinishFB == null)
            {
                GM_FinishFB value3 = new GM_FinishFB();
                ProtoReader.NoteObject(value3, source);
                gM_FinishFB = value3;
            }
            source.AppendExtensionData(gM_FinishFB);
        }
        // An empty payload still yields a non-null GM_FinishFB.
        if (gM_FinishFB == null)
        {
            GM_FinishFB value4 = new GM_FinishFB();
            ProtoReader.NoteObject(value4, source);
            gM_FinishFB = value4;
        }
        return gM_FinishFB;
    }
    static void Write(GM_FinishFB gM_FinishFB, ProtoWriter dest)
    {
        if (gM_FinishFB.GetType() != typeof(GM_FinishFB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FinishFB), gM_FinishFB.GetType());
        }
        // fbid is written even when it is 0. Only quitType below is conditional.
        uint fbid = gM_FinishFB.fbid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(fbid, dest);
        int quitType = gM_FinishFB.quitType;
        // A quitType of 0 is left out, so a reader sees field 2 as absent rather than as an
        // explicit zero.
        if (quitType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(quitType, dest);
        }
        ProtoWriter.AppendExtensionData(gM_FinishFB, dest);
    }
    /// <summary>
    /// Decodes a GM_FinishOne with a single known field, boxCopyCount. Every other field number
    /// goes to extension data.
    /// </summary>
    static GM_FinishOne Read(GM_FinishOne gM_FinishOne, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FinishOne == null)
                    {
                        GM_FinishOne value = new GM_FinishOne();
                        ProtoReader.NoteObject(value, source);
                        gM_FinishOne = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FinishOne.boxCopyCount = num2;
                    continue;
                }
            }
            if (gM_FinishOne == null)
            {
                GM_FinishOne value2 = new GM_FinishOne();
                ProtoReader.NoteObject(value2, source);
                gM_FinishOne = value2;
            }
            source.AppendExtensionData(gM_FinishOne);
        }
        if (gM_FinishOne == null)
        {
            GM_FinishOne value3 = new GM_FinishOne();
            ProtoReader.NoteObject(value3, source);
            gM_FinishOne = value3;
        }
        return gM_FinishOne;
    }
    static void Write(GM_FinishOne gM_FinishOne, ProtoWriter dest)
    {
        if (gM_FinishOne.GetType() != typeof(GM_FinishOne))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FinishOne), gM_FinishOne.GetType());
        }
        // boxCopyCount is written unconditionally, so the smallest encoding is two bytes: header 8
        // and value 0.
        int boxCopyCount = gM_FinishOne.boxCopyCount;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(boxCopyCount, dest);
        ProtoWriter.AppendExtensionData(gM_FinishOne, dest);
    }
    /// <summary>
    /// Decodes a GM_FlashSaleData: field 1 is a signed int32, field 2 is a repeated nested
    /// GM_FlashSaleObject, and field 3 is another signed int32. Each field 2 entry is a
    /// length-delimited message decoded by the GM_FlashSaleObject overload.
    /// </summary>
    static GM_FlashSaleData Read(GM_FlashSaleData gM_FlashSaleData, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlashSaleData == null)
                    {
                        GM_FlashSaleData value = new GM_FlashSaleData();
                        ProtoReader.NoteObject(value, source);
                        gM_FlashSaleData = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FlashSaleData.lefttime = num2;
                    continue;
                }
                case 2:
                {
                    if (gM_FlashSaleData == null)
                    {
                        GM_FlashSaleData value2 = new GM_FlashSaleData();
                        ProtoReader.NoteObject(value2, source);
                        gM_FlashSaleData = value2;
                    }
                    List<GM_FlashSaleObject> objects = gM_FlashSaleData.objects;
                    if (objects == null)
                    {
                        objects = new List<GM_FlashSaleObject>();
                    }
                    // Repeated message entries are not packed, so each item carries its own
                    // header. The loop keeps reading while the next header is field 2 again; any
                    // other header returns control to the outer switch.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<GM_FlashSaleObject> list = objects;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read loop stops exactly at the end of this item.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Casting null selects the GM_FlashSaleObject overload and makes it build
                        // a new object for each item, instead of merging into an earlier item.
                        GM_FlashSaleObject item = PBMessageSerializer.Read((GM_FlashSaleObject)null, source);
                        // The token has to be ended before the next TryReadFieldHeader call, or
                        // the reader would still be confined to the finished item's bytes.
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 3:
                {
                    if (gM_FlashSaleData == null)
                    {
                        GM_FlashSaleData value3 = new GM_FlashSaleData();
                        ProtoReader.NoteObject(value3, source);
                        gM_FlashSaleData = value3;
                    }
                    int num3 = source.ReadInt32();
                    gM_FlashSaleData.totalprise = num3;
                    continue;
                }
            }
            if (gM_FlashSaleData == null)
            {
                GM_FlashSaleData value4 = new GM_FlashSaleData();
                ProtoReader.NoteObject(value4, source);
                gM_FlashSaleData = value4;
            }
            source.AppendExtensionData(gM_FlashSaleData);
        }
        if (gM_FlashSaleData == null)
        {
            GM_FlashSaleData value5 = new GM_FlashSaleData();
            ProtoReader.NoteObject(value5, source);
            gM_FlashSaleData = value5;
        }
        return gM_FlashSaleData;
    }
    /// <summary>
    /// Writes lefttime, then each sale object as a framed field 2, then totalprise, then extension
    /// data, in that order. Both scalars are written even when zero.
    /// </summary>
    static void Write(GM_FlashSaleData gM_FlashSaleData, ProtoWriter dest)
    {
        if (gM_FlashSaleData.GetType() != typeof(GM_FlashSaleData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlashSaleData), gM_FlashSaleData.GetType());
        }
        int lefttime = gM_FlashSaleData.lefttime;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(lefttime, dest);
        // A null objects list writes no field 2, which is the same on the wire as an empty list.
        if (gM_FlashSaleData.objects != null)
        {
            List<GM_FlashSaleObject> objects = gM_FlashSaleData.objects;
            foreach (GM_FlashSaleObject current in objects)
            {
                // Header byte 18 is (2 << 3) | 2 and marks a length-delimited item.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem and EndSubItem wrap the output of the nested Write with its length
                // prefix. They must share this token, or the framing of every later field is
                // wrong.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                PBMessageSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        int totalprise = gM_FlashSaleData.totalprise;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(totalprise, dest);
        ProtoWriter.AppendExtensionData(gM_FlashSaleData, dest);
    }
    /// <summary>
    /// Decodes a GM_FlashSaleObject with four signed int32 fields: objectid, count, prisebefore and
    /// prisenow. When it is called from the GM_FlashSaleData reader, it starts from null and is
    /// bounded by that item's sub-item length.
    /// </summary>
    static GM_FlashSaleObject Read(GM_FlashSaleObject gM_FlashSaleObject, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlashSaleObject == null)
                    {
                        GM_FlashSaleObject value = new GM_FlashSaleObject();
                        ProtoReader.NoteObject(value, source);
                        gM_FlashSaleObject = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FlashSaleObject.objectid = num2;
                    continue;
                }
                case 2:
                {
                    if (gM_FlashSaleObject == null)
                    {
                        GM_FlashSaleObject value2 = new GM_FlashSaleObject();
                        ProtoReader.NoteObject(value2, source);
                        gM_FlashSaleObject = value2;
                    }
                    int num3 = source.ReadInt32();
                    gM_FlashSaleObject.count = num3;
                    continue;
                }
                case 3:
                {
                    if (gM_FlashSaleObject == null)
                    {
                        GM_FlashSaleObject value3 = new GM_FlashSaleObject();
                        ProtoReader.NoteObject(value3, source);
                        gM_FlashSaleObject = value3;
                    }
                    int num4 = source.ReadInt32();
                    gM_FlashSaleObject.prisebefore = num4;
                    continue;
                }
                case 4:
                {
                    if (gM_FlashSaleObject == null)
                    {
                        GM_FlashSaleObject value4 = new GM_FlashSaleObject();
                        ProtoReader.NoteObject(value4, source);
                        gM_FlashSaleObject = value4;
                    }
                    int num5 = source.ReadInt32();
                    gM_FlashSaleObject.prisenow = num5;
                    continue;
                }
            }
            if (gM_FlashSaleObject == null)
            {
                GM_FlashSaleObject value5 = new GM_FlashSaleObject();
                ProtoReader.NoteObject(value5, source);
                gM_FlashSaleObject = value5;
            }
            // A field number outside 1 to 4 is kept as extension data rather than dropped.
            source.AppendExtensionData(gM_FlashSaleObject);
        }
        if (gM_FlashSaleObject == null)
        {
            GM_FlashSaleObject value6 = new GM_FlashSaleObject();
            ProtoReader.NoteObject(value6, source);
            gM_FlashSaleObject = value6;
        }
        return gM_FlashSaleObject;
    }
    /// <summary>
    /// Writes all four fields unconditionally. With every value between 0 and 127 and no extension
    /// data, an item takes eight bytes: four one-byte headers, each followed by a one-byte value.
    /// </summary>
    static void Write(GM_FlashSaleObject gM_FlashSaleObject, ProtoWriter dest)
    {
        if (gM_FlashSaleObject.GetType() != typeof(GM_FlashSaleObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlashSaleObject), gM_FlashSaleObject.GetType());
        }
        int objectid = gM_FlashSaleObject.objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(objectid, dest);
        int count = gM_FlashSaleObject.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);
        int prisebefore = gM_FlashSaleObject.prisebefore;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(prisebefore, dest);
        int prisenow = gM_FlashSaleObject.prisenow;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(prisenow, dest);
        ProtoWriter.AppendExtensionData(gM_FlashSaleObject, dest);
    }
    /// <summary>
    /// Decodes a GM_FlashSaleTime whose only known field, remaintime, is read as an unsigned
    /// varint.
    /// </summary>
    static GM_FlashSaleTime Read(GM_FlashSaleTime gM_FlashSaleTime, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlashSaleTime == null)
                    {
                        GM_FlashSaleTime value = new GM_FlashSaleTime();
                        ProtoReader.NoteObject(value, source);
                        gM_FlashSaleTime = value;
                    }
                    uint num2 = source.ReadUInt32();
                    gM_FlashSaleTime.remaintime = num2;
                    continue;
                }
            }
            if (gM_FlashSaleTime == null)
            {
                GM_FlashSaleTime value2 = new GM_FlashSaleTime();
                ProtoReader.NoteObject(value2, source);
                gM_FlashSaleTime = value2;
            }
            source.AppendExtensionData(gM_FlashSaleTime);
        }
        if (gM_FlashSaleTime == null)
        {
            GM_FlashSaleTime value3 = new GM_FlashSaleTime();
            ProtoReader.NoteObject(value3, source);
            gM_FlashSaleTime = value3;
        }
        return gM_FlashSaleTime;
    }
    static void Write(GM_FlashSaleTime gM_FlashSaleTime, ProtoWriter dest)
    {
        if (gM_FlashSaleTime.GetType() != typeof(GM_FlashSaleTime))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlashSaleTime), gM_FlashSaleTime.GetType());
        }
        // Always written. A value of 300 takes two varint bytes, 172 and 2, after the header 8:
        // 300 & 127 is 44, plus the continuation bit 128 gives 172, and 300 >> 7 is 2.
        uint remaintime = gM_FlashSaleTime.remaintime;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(remaintime, dest);
        ProtoWriter.AppendExtensionData(gM_FlashSaleTime, dest);
    }
    /// <summary>
    /// Decodes a GM_FlopGetRestReturn with one signed int32 field, result. Unknown fields are kept
    /// as extension data.
    /// </summary>
    static GM_FlopGetRestReturn Read(GM_FlopGetRestReturn gM_FlopGetRestReturn, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlopGetRestReturn == null)
                    {
                        GM_FlopGetRestReturn value = new GM_FlopGetRestReturn();
                        ProtoReader.NoteObject(value, source);
                        gM_FlopGetRestReturn = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FlopGetRestReturn.result = num2;
                    continue;
                }
            }
            if (gM_FlopGetRestReturn == null)
            {
                GM_FlopGetRestReturn value2 = new GM_FlopGetRestReturn();
                ProtoReader.NoteObject(value2, source);
                gM_FlopGetRestReturn = value2;
            }
            source.AppendExtensionData(gM_FlopGetRestReturn);
        }
        if (gM_FlopGetRestReturn == null)
        {
            GM_FlopGetRestReturn value3 = new GM_FlopGetRestReturn();
            ProtoReader.NoteObject(value3, source);
            gM_FlopGetRestReturn = value3;
        }
        return gM_FlopGetRestReturn;
    }
    static void Write(GM_FlopGetRestReturn gM_FlopGetRestReturn, ProtoWriter dest)
    {
        if (gM_FlopGetRestReturn.GetType() != typeof(GM_FlopGetRestReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlopGetRestReturn), gM_FlopGetRestReturn.GetType());
        }
        // result is written even when 0, so every encoded message contains field 1.
        int result = gM_FlopGetRestReturn.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        ProtoWriter.AppendExtensionData(gM_FlopGetRestReturn, dest);
    }
    /// <summary>
    /// Decodes a GM_FlopRequest whose single known field, flopNumber, is a signed int32. Merging
    /// into an existing instance simply overwrites it.
    /// </summary>
    static GM_FlopRequest Read(GM_FlopRequest gM_FlopRequest, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlopRequest == null)
                    {
                        GM_FlopRequest value = new GM_FlopRequest();
                        ProtoReader.NoteObject(value, source);
                        gM_FlopRequest = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FlopRequest.flopNumber = num2;
                    continue;
                }
            }
            if (gM_FlopRequest == null)
            {
                GM_FlopRequest value2 = new GM_FlopRequest();
                ProtoReader.NoteObject(value2, source);
                gM_FlopRequest = value2;
            }
            source.AppendExtensionData(gM_FlopRequest);
        }
        if (gM_FlopRequest == null)
        {
            GM_FlopRequest value3 = new GM_FlopRequest();
            ProtoReader.NoteObject(value3, source);
            gM_FlopRequest = value3;
        }
        return gM_FlopRequest;
    }
    static void Write(GM_FlopRequest gM_FlopRequest, ProtoWriter dest)
    {
        if (gM_FlopRequest.GetType() != typeof(GM_FlopRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlopRequest), gM_FlopRequest.GetType());
        }
        // flopNumber is written even when 0, so an encoded request always carries field 1 and a
        // reader never falls back to a prior value.
        int flopNumber = gM_FlopRequest.flopNumber;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(flopNumber, dest);
        ProtoWriter.AppendExtensionData(gM_FlopRequest, dest);
    }
    /// <summary>
    /// Decodes a GM_FlopReTurn: result and flopNumber as signed int32 values, followed by a
    /// repeated list of GM_CardInfo. Each card is decoded by the GM_CardInfo overload within its
    /// own sub-item bounds.
    /// </summary>
    static GM_FlopReTurn Read(GM_FlopReTurn gM_FlopReTurn, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (gM_FlopReTurn == null)
                    {
                        GM_FlopReTurn value = new GM_FlopReTurn();
                        ProtoReader.NoteObject(value, source);
                        gM_FlopReTurn = value;
                    }
                    int num2 = source.ReadInt32();
                    gM_FlopReTurn.result = num2;
                    continue;
                }
                case 2:
                {
                    if (gM_FlopReTurn == null)
                    {
                        GM_FlopReTurn value2 = new GM_FlopReTurn();
                        ProtoReader.NoteObject(value2, source);
                        gM_FlopReTurn = value2;
                    }
                    int num3 = source.ReadInt32();
                    gM_FlopReTurn.flopNumber = num3;
                    continue;
                }
                case 3:
                {
                    if (gM_FlopReTurn == null)
                    {
                        GM_FlopReTurn value3 = new GM_FlopReTurn();
                        ProtoReader.NoteObject(value3, source);
                        gM_FlopReTurn = value3;
                    }
                    List<GM_CardInfo> cardInfo = gM_FlopReTurn.cardInfo;
                    if (cardInfo == null)
                    {
                        cardInfo = new List<GM_CardInfo>();
                    }
                    // This loop consumes consecutive field 3 headers. If cards are interleaved
                    // with other fields, the outer loop enters this case again for the next run.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<GM_CardInfo> list = cardInfo;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing a typed null builds a new GM_CardInfo for each entry, so cards
                        // never share an instance.
                        GM_CardInfo item = PBMessageSerializer.Read((GM_CardInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            if (gM_FlopReTurn == null)
            {
                GM_FlopReTurn value4 = new GM_FlopReTurn();
                ProtoReader.NoteObject(value4, source);
                gM_FlopReTurn = value4;
            }
            // Unrecognised field numbers are appended as extension data, and Write emits them
            // again after the cards.
            source.AppendExtensionData(gM_FlopReTurn);
        }
        if (gM_FlopReTurn == null)
        {
            GM_FlopReTurn value5 = new GM_FlopReTurn();
            ProtoReader.NoteObject(value5, source);
            gM_FlopReTurn = value5;
        }
        return gM_FlopReTurn;
    }
    /// <summary>
    /// Writes result and flopNumber unconditionally, then each card as a length-delimited field 3,
    /// then any extension data.
    /// </summary>
    static void Write(GM_FlopReTurn gM_FlopReTurn, ProtoWriter dest)
    {
        if (gM_FlopReTurn.GetType() != typeof(GM_FlopReTurn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_FlopReTurn), gM_FlopReTurn.GetType());
        }
        int result = gM_FlopReTurn.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        int flopNumber = gM_FlopReTurn.flopNumber;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(flopNumber, dest);
        // A null cardInfo list and an empty one both produce no field 3.
        if (gM_FlopReTurn.cardInfo != null)
        {
            List<GM_CardInfo> cardInfo = gM_FlopReTurn.cardInfo;
            foreach (GM_CardInfo current in cardInfo)
            {
                // Header byte 26 is (3 << 3) | 2. The length prefix that follows it comes from the
                // StartSubItem and EndSubItem pair.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                PBMessageSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data goes last, after the cards, which matches the order in which Read
        // collected it relative to the known fields.
        ProtoWriter.AppendExtensionData(gM_FlopReTurn, dest);
    }
}
