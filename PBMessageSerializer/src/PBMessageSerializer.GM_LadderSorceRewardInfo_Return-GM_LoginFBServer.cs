/*
 * Turns a group of game messages into protocol-buffer bytes and back, using one static Write and
 * one static Read overload per message type, each chosen by the type of its first argument. A
 * Write overload rejects subclasses, emits each field as a tag header followed by its value in
 * field-number order, and ends with any unknown fields kept from an earlier read. A Read overload
 * loops over tag headers until the reader reports the end of the current message, switches on the
 * field number, and creates the target object only when it first needs one. Nested messages go
 * through the matching overload for their type, bracketed by StartSubItem and EndSubItem, which
 * must always be called as a pair around exactly one nested message. Field numbers and value types
 * must stay the same on both sides, or bytes written by one overload are misread by the other.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_LadderSorceRewardInfo_Return from the reader, or builds a new one when instance
    /// is null; the caller must already have positioned the reader at the start of this message's
    /// fields (for a nested message, after StartSubItem).
    /// </summary>
    private static PBMessage.GM_LadderSorceRewardInfo_Return Read(PBMessage.GM_LadderSorceRewardInfo_Return instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, so the loop
        // stops there; a field number such as 3 picks the matching case below.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Creation is deferred until a field actually arrives, and every case
                        // repeats this check because any field number may come first on the wire.
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderSorceRewardInfo_Return();
                            // Registering the new object with the reader straight after
                            // construction, before any field is set, lets the reader's object
                            // tracking refer to this instance while its fields are still being
                            // read.
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Field 1 is read as an unsigned varint; reading it with a signed call
                        // would change how large values map, so it must match the UInt32 write
                        // used for this field.
                        uint value = source.ReadUInt32();
                        instance.socre = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderSorceRewardInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        uint value = source.ReadUInt32();
                        instance.m_Count = value;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderSorceRewardInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Repeated field 3 holds nested reward entries; the list is taken from the
                        // instance so that entries can be appended to what is already there
                        // instead of replacing it.
                        System.Collections.Generic.List<PBMessage.GM_LadderSorceRewardInfo> sequence = instance.m_RewardInfo;
                        if (sequence == null)
                        { sequence = new System.Collections.Generic.List<PBMessage.GM_LadderSorceRewardInfo>(); }
                        // The current field number is kept so the loop below can keep consuming
                        // consecutive entries that carry the same tag, e.g. three back-to-back
                        // field-3 records give three items in one pass.
                        int fieldNumber = source.FieldNumber;
                        // Runs once for the header already read, then again only while
                        // TryReadFieldHeader finds another field 3 next; any other tag is left
                        // unread and handled by the outer loop.
                        do
                        {
                            // Each entry is length-prefixed; StartSubItem limits the reader to
                            // that length so the nested Read stops at the entry's end rather than
                            // consuming the parent's following fields.
                            var tok = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read construct a fresh
                            // GM_LadderSorceRewardInfo for every entry, so entries never merge
                            // into one another.
                            PBMessage.GM_LadderSorceRewardInfo item = PBMessageSerializer.Read((PBMessage.GM_LadderSorceRewardInfo)null, source);
                            ProtoReader.EndSubItem(tok, source);
                            sequence.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));

                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderSorceRewardInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Field numbers not handled above are stored on the instance as extension
                        // data instead of being dropped, so a later Write of the same object can
                        // send them back out.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // A message with no fields, for example zero bytes inside a sub-item, still yields a new,
        // registered default instance, so callers never get null back from this overload.
        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LadderSorceRewardInfo_Return();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes a GM_LadderStatue as fields 1 to 8; the caller has already written this message's own
    /// tag and, when nested, started the sub-item.
    /// </summary>
    private static void Write(PBMessage.GM_LadderStatue instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact declared type is accepted, because a subclass's extra data would have no
        // field numbers here and would be lost silently; anything else makes TypeModel throw.
        if (instance.GetType() != typeof(PBMessage.GM_LadderStatue))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderStatue), instance.GetType());

        // Fields 1 and 2 are written unconditionally, so a zero role id or profession still costs
        // a header byte plus a one-byte varint; a negative value takes ten varint bytes.
        int num1 = instance.m_roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);
        int num2 = instance.m_profession;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);

        // Null strings are skipped entirely, so the reader leaves its own value for field 3
        // unchanged; an empty string is still written as a header and a zero length.
        string str3 = instance.m_rolename;
        if (str3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(str3, dest);
        }

        string str4 = instance.m_describe;
        if (str4 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(str4, dest);
        }

        // Fields 5 to 8 are omitted when zero; for example m_head = 12 writes header byte 40
        // (field 5 shifted left three bits, wire type 0) then 12, while m_head = 0 writes nothing
        // and the reader keeps its default.
        int num3 = instance.m_head;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }

        int num4 = instance.m_topbody;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num4, dest);
        }

        int num5 = instance.m_downbody;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num5, dest);
        }

        int num6 = instance.m_weapon;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num6, dest);
        }

        // Unknown fields captured on an earlier read are appended after the known ones, so a round
        // trip keeps data this serializer does not understand.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the GM_LadderStatue Write: fields 1 to 8 map to the same members, and any field not
    /// sent keeps the value the instance already holds or its constructor default.
    /// </summary>
    private static PBMessage.GM_LadderStatue Read(PBMessage.GM_LadderStatue instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_roleid = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_profession = value;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        string value = source.ReadString();
                        // A null string leaves the existing m_rolename unchanged rather than
                        // overwriting it with null.
                        if (value == null)
                        { continue; }
                        instance.m_rolename = value;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        string value = source.ReadString();
                        // Same rule as field 3: only a non-null string replaces m_describe.
                        if (value == null)
                        { continue; }
                        instance.m_describe = value;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Fields 5 to 8 may be absent because Write skips zeros; in that case
                        // these cases never run and the members stay at whatever the constructor
                        // set.
                        int value = source.ReadInt32();
                        instance.m_head = value;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_topbody = value;
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_downbody = value;
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_weapon = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LadderStatue();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Unrecognised tags are kept as extension data, which is how fields added
                        // later by the other side survive a read and re-write here.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // Reached when the reader had no fields at all for this message; a default GM_LadderStatue
        // is created and registered so the result is never null.
        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LadderStatue();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LeaveBattle as two signed varint fields, both emitted even when zero, followed by
    /// any preserved unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_LeaveBattle instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LeaveBattle))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LeaveBattle), instance.GetType());

        int num1 = instance.playerType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        int num2 = instance.roleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 of GM_LeaveBattle; repeated occurrences of the same field simply
    /// overwrite, so the last value on the wire wins.
    /// </summary>
    private static PBMessage.GM_LeaveBattle Read(PBMessage.GM_LeaveBattle instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LeaveBattle();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.playerType = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LeaveBattle();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.roleID = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LeaveBattle();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LeaveBattle();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// All six GM_LifeTreeInfo_Return fields are written unconditionally, so even an all-zero
    /// object produces six header-and-value pairs, twelve bytes in total.
    /// </summary>
    private static void Write(PBMessage.GM_LifeTreeInfo_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LifeTreeInfo_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LifeTreeInfo_Return), instance.GetType());

        int num1 = instance.m_LifeTreeLevel;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        int num2 = instance.m_LifeTreeNowEXP;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);

        int num3 = instance.m_LifeTreeMaxEXP;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);

        int num4 = instance.m_LeftTime;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);

        int num5 = instance.m_NowCount;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);

        int num6 = instance.m_MaxCount;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num6, dest);

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fills GM_LifeTreeInfo_Return from fields 1 to 6 in whatever order they arrive; the switch
    /// does not depend on the order the Write overload uses.
    /// </summary>
    private static PBMessage.GM_LifeTreeInfo_Return Read(PBMessage.GM_LifeTreeInfo_Return instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_LifeTreeLevel = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_LifeTreeNowEXP = value;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_LifeTreeMaxEXP = value;
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_LeftTime = value;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_NowCount = value;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_MaxCount = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // With no fields present a default instance is produced, which matches what Write would
        // send for an object whose six counters are all zero only in the sense that every member
        // is zero.
        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LifeTreeInfo_Return();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes one reward entry; it is called both on its own and once per element of a reward list,
    /// inside a sub-item opened by the caller.
    /// </summary>
    private static void Write(PBMessage.GM_LifeTreeRewardInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LifeTreeRewardInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LifeTreeRewardInfo), instance.GetType());

        // Both fields are emitted even when zero, so every reward entry costs at least four bytes
        // plus its length prefix when nested.
        int num1 = instance.m_ObjId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        int num2 = instance.m_ObjNum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads one reward entry; when it is called for a list element the caller passes null, so a
    /// new entry is built and returned for each element.
    /// </summary>
    private static PBMessage.GM_LifeTreeRewardInfo Read(PBMessage.GM_LifeTreeRewardInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeRewardInfo();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_ObjId = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeRewardInfo();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_ObjNum = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeRewardInfo();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // An empty sub-item still produces an entry, so a list element with no fields becomes a
        // reward entry with both members at their defaults.
        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LifeTreeRewardInfo();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LifeTreeWatering_Return: the result code, then each reward entry as its own
    /// field-2 record, then the devote value only when it is non-zero.
    /// </summary>
    private static void Write(PBMessage.GM_LifeTreeWatering_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LifeTreeWatering_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LifeTreeWatering_Return), instance.GetType());

        int num1 = instance.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        System.Collections.Generic.List<PBMessage.GM_LifeTreeRewardInfo> sequence1 = instance.m_ObjInfo;
        // A null list writes nothing for field 2, and an empty list does the same, so the reader
        // cannot tell the two apart.
        if (sequence1 != null)
        {
            foreach (PBMessage.GM_LifeTreeRewardInfo obj in sequence1)
            {
                // Each element gets its own header with wire type String, meaning
                // length-delimited; for field 2 that header byte is 18.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem reserves the length prefix before the entry's bytes are known and
                // returns a token that EndSubItem needs to fill it in, so the two calls must stay
                // paired around exactly one Write.
                var tok = ProtoWriter.StartSubItem(obj, dest);
                // Overload resolution on the element type sends this to the GM_LifeTreeRewardInfo
                // Write, which also rejects subclasses.
                Write(obj, dest);
                ProtoWriter.EndSubItem(tok, dest);
            }
        }

        // A devote value of zero is omitted, so the reader sees field 3 only when it is non-zero
        // and otherwise keeps its default.
        int num2 = instance.m_DevoteVal;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the watering Write; reward entries arrive as consecutive field-2 records and are
    /// read in the same batch way as the ladder reward list above.
    /// </summary>
    private static PBMessage.GM_LifeTreeWatering_Return Read(PBMessage.GM_LifeTreeWatering_Return instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeWatering_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_Result = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeWatering_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Entries are appended to the list already held by the instance, so
                        // reading into an existing object adds to its entries rather than
                        // replacing them.
                        System.Collections.Generic.List<PBMessage.GM_LifeTreeRewardInfo> sequence = instance.m_ObjInfo;
                        if (sequence == null)
                        { sequence = new System.Collections.Generic.List<PBMessage.GM_LifeTreeRewardInfo>(); }
                        // Remembering field 2 lets the batch loop take all adjacent reward records
                        // in one go; a record for field 3 in between ends the batch, and later
                        // field-2 records start a new pass through this case.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            var tok = ProtoReader.StartSubItem(source);
                            // Each reward entry is read with a null target, giving one new object
                            // per length-prefixed record.
                            PBMessage.GM_LifeTreeRewardInfo item = PBMessageSerializer.Read((PBMessage.GM_LifeTreeRewardInfo)null, source);
                            ProtoReader.EndSubItem(tok, source);
                            sequence.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));

                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeWatering_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.m_DevoteVal = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LifeTreeWatering_Return();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LifeTreeWatering_Return();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LimitSuc: two signed varints that are always present, then the lastProTime string
    /// only when it is not null.
    /// </summary>
    private static void Write(PBMessage.GM_LimitSuc instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LimitSuc))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LimitSuc), instance.GetType());

        int num1 = instance.sucId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        int num2 = instance.sucType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);

        // The string is written as UTF-8 with a length prefix; skipping null keeps the reader's
        // value for field 3 as it was.
        string str3 = instance.lastProTime;
        if (str3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(str3, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads GM_LimitSuc; lastProTime is stored as the raw string it was sent as, with no parsing
    /// here.
    /// </summary>
    private static PBMessage.GM_LimitSuc Read(PBMessage.GM_LimitSuc instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.sucId = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.sucType = value;
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // A null result leaves lastProTime as it was; any non-null string,
                        // including an empty one, replaces it.
                        string value = source.ReadString();
                        if (value == null)
                        { continue; }
                        instance.lastProTime = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LimitSuc();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LockBless as one 64-bit signed varint; unlike the 32-bit fields, the full range of
    /// a long fits without truncation.
    /// </summary>
    private static void Write(PBMessage.GM_LockBless instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LockBless))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LockBless), instance.GetType());

        // Field 1 is always emitted, so a gmid of zero still produces a header and a one-byte
        // value.
        long num1 = instance.gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(num1, dest);

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads GM_LockBless; field 1 must be read with ReadInt64 to match the 64-bit write, or values
    /// above the 32-bit range would fail to load.
    /// </summary>
    private static PBMessage.GM_LockBless Read(PBMessage.GM_LockBless instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LockBless();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        long value = source.ReadInt64();
                        instance.gmid = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LockBless();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LockBless();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LockBlessReturn: a result code that is always present and an optional nested
    /// GM_BlessData message.
    /// </summary>
    private static void Write(PBMessage.GM_LockBlessReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LockBlessReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LockBlessReturn), instance.GetType());

        int num1 = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num1, dest);

        // When blessdata is null the whole field 2 is left out; when present it is written as a
        // length-prefixed sub-message through the GM_BlessData Write overload.
        PBMessage.GM_BlessData blessdata = instance.blessdata;
        if (blessdata != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            var tok = ProtoWriter.StartSubItem(blessdata, dest);
            Write(blessdata, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }

        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads GM_LockBlessReturn; unlike the list fields, the nested message here is merged into the
    /// object the instance already holds.
    /// </summary>
    private static PBMessage.GM_LockBlessReturn Read(PBMessage.GM_LockBlessReturn instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LockBlessReturn();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        int value = source.ReadInt32();
                        instance.result = value;
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LockBlessReturn();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        // Passing the current blessdata means a second field-2 record on the wire
                        // updates the same object field by field instead of replacing it, which is
                        // the protocol-buffer merge rule for a single nested message.
                        PBMessage.GM_BlessData existing = instance.blessdata;
                        var tok = ProtoReader.StartSubItem(source);
                        // The GM_BlessData Read returns either the object it was given or a new
                        // one it created when existing was null.
                        PBMessage.GM_BlessData value = Read(existing, source);
                        ProtoReader.EndSubItem(tok, source);
                        // A null result leaves the current blessdata untouched; otherwise the
                        // returned object, new or merged, is stored back.
                        if (value == null)
                        {
                            continue;
                        }
                        instance.blessdata = value;
                        continue;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            var __notedObject = new PBMessage.GM_LockBlessReturn();
                            ProtoReader.NoteObject(__notedObject, source);
                            instance = __notedObject;
                        }
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // With no fields received the result is a default GM_LockBlessReturn whose blessdata is
        // whatever the constructor sets.
        if (instance == null)
        {
            var __notedObject = new PBMessage.GM_LockBlessReturn();
            ProtoReader.NoteObject(__notedObject, source);
            return __notedObject;
        }
        return instance;
    }

    /// <summary>
    /// Writes GM_LoginFBServer as two unsigned varint fields, both always emitted, then any
    /// preserved unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_LoginFBServer instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_LoginFBServer))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginFBServer), instance.GetType());

        // These are unsigned, so the value goes out as an unsigned varint; a reader must use
        // ReadUInt32 for both fields to get the same numbers back.
        uint num1 = instance.roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num1, dest);

        uint num2 = instance.FBID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num2, dest);

        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
