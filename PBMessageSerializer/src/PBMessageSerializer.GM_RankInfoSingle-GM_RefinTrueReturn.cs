/*
 * Converts a group of game message objects to and from the protocol buffers wire format, using
 * protobuf-net's low-level ProtoReader and ProtoWriter inside a TypeModel subclass. The static
 * Read and Write overloads are chosen by the parameter's static type. Nested messages are handled
 * by calling the matching overload between StartSubItem and EndSubItem. Each Read loops over field
 * headers until the reader reports 0, creates its target lazily the first time a field needs it,
 * and keeps unrecognised fields as extension data. Each Write emits the known fields in
 * field-number order and then appends that extension data, so unknown fields survive a read-write
 * round trip. No state is shared between calls apart from the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_RankInfoSingle from the reader: field 1 goes to place, 2 to name, 3 to
    /// proffession, 4 to score and 5 to roleID, and any other field goes to extension data. When a
    /// non-null message is passed in, fields are merged into that same object and fields absent
    /// from the wire keep their values. When null is passed, an instance is made on demand. The
    /// returned object is never null.
    /// </summary>
    private static PBMessage.GM_RankInfoSingle Read(PBMessage.GM_RankInfoSingle message, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or length-limited sub-item,
        // which ends the loop. Fields may arrive in any order. If the same scalar field number
        // appears twice, the later value overwrites the earlier one, as protobuf merge rules
        // expect.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                // The object is created only when the first field arrives, so an existing target
                // is reused. NoteObject registers the new instance with the reader before any
                // field is assigned, which protobuf-net uses for its object tracking. The same
                // create-and-note block repeats in every branch because any field may be the first
                // one read.
                PBMessage.GM_RankInfoSingle gMRankInfoSingle = message;
                if (gMRankInfoSingle == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr, reader);
                    gMRankInfoSingle = gMRankInfoSinglePtr;
                }
                // ReadInt32 decodes the varint payload. A negative place written by WriteInt32
                // arrives as a ten-byte sign-extended varint and comes back as the same 32-bit
                // value.
                value = reader.ReadInt32();
                gMRankInfoSingle.place = value;
                // Writing the instance back to message makes later iterations and the final null
                // check see the same object instead of creating another.
                message = gMRankInfoSingle;
            }
            else if (field == 2)
            {
                PBMessage.GM_RankInfoSingle gMRankInfoSingle1 = message;
                if (gMRankInfoSingle1 == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr1 = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr1, reader);
                    gMRankInfoSingle1 = gMRankInfoSinglePtr1;
                }
                string str = reader.ReadString();
                // Only a null result is skipped; an empty string read from the wire is stored and
                // replaces any earlier name.
                if (str != null)
                {
                    gMRankInfoSingle1.name = str;
                }
                message = gMRankInfoSingle1;
            }
            else if (field == 3)
            {
                PBMessage.GM_RankInfoSingle gMRankInfoSingle2 = message;
                if (gMRankInfoSingle2 == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr2 = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr2, reader);
                    gMRankInfoSingle2 = gMRankInfoSinglePtr2;
                }
                value = reader.ReadInt32();
                gMRankInfoSingle2.proffession = value;
                message = gMRankInfoSingle2;
            }
            else if (field == 4)
            {
                PBMessage.GM_RankInfoSingle gMRankInfoSingle3 = message;
                if (gMRankInfoSingle3 == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr3 = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr3, reader);
                    gMRankInfoSingle3 = gMRankInfoSinglePtr3;
                }
                value = reader.ReadInt32();
                gMRankInfoSingle3.score = value;
                message = gMRankInfoSingle3;
            }
            else if (field == 5)
            {
                PBMessage.GM_RankInfoSingle gMRankInfoSingle4 = message;
                if (gMRankInfoSingle4 == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr4 = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr4, reader);
                    gMRankInfoSingle4 = gMRankInfoSinglePtr4;
                }
                value = reader.ReadInt32();
                gMRankInfoSingle4.roleID = value;
                message = gMRankInfoSingle4;
            }
            else
            {
                PBMessage.GM_RankInfoSingle gMRankInfoSingle5 = message;
                if (gMRankInfoSingle5 == null)
                {
                    PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr5 = new PBMessage.GM_RankInfoSingle();
                    ProtoReader.NoteObject(gMRankInfoSinglePtr5, reader);
                    gMRankInfoSingle5 = gMRankInfoSinglePtr5;
                }
                // An unrecognised field number is not an error. AppendExtensionData copies the
                // field's raw bytes onto the message, which needs the message type to support
                // protobuf-net extension data, so a later Write can emit them unchanged.
                reader.AppendExtensionData(gMRankInfoSingle5);
                message = gMRankInfoSingle5;
            }
        }
        // Reached when the loop ends. If the payload held no fields and no target was supplied, a
        // default instance is still created and noted here. For example, a zero-length sub-item
        // yields a new GM_RankInfoSingle with every field at its default.
        PBMessage.GM_RankInfoSingle gMRankInfoSingle6 = message;
        if (gMRankInfoSingle6 == null)
        {
            PBMessage.GM_RankInfoSingle gMRankInfoSinglePtr6 = new PBMessage.GM_RankInfoSingle();
            ProtoReader.NoteObject(gMRankInfoSinglePtr6, reader);
            gMRankInfoSingle6 = gMRankInfoSinglePtr6;
        }
        return gMRankInfoSingle6;
    }

    /// <summary>
    /// Writes a GM_RankListReturn: m_RankType as field 1, m_SelfInfo as field 2 and each m_RankInfo
    /// element as a repeated field 3, followed by any stored extension data.
    /// </summary>
    private static void Write(PBMessage.GM_RankListReturn message, ProtoWriter writer)
    {
        // The serializer handles only this exact type. An instance of a derived class makes
        // ThrowUnexpectedSubtype throw rather than silently dropping the subclass's members.
        if (message.GetType() != typeof(PBMessage.GM_RankListReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RankListReturn), message.GetType());
        }
        int mRankType = message.m_RankType;
        // Field 1 is written unconditionally, so a zero rank type still costs two bytes, header
        // 0x08 and value 0x00, and readers always see the field.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mRankType, writer);
        PBMessage.GM_RankInfo mSelfInfo = message.m_SelfInfo;
        // A null m_SelfInfo omits field 2 entirely. Reading such a message leaves m_SelfInfo as
        // the target object already had it.
        if (mSelfInfo != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem with WireType.String makes the nested message length-prefixed. The
            // returned token must be handed to EndSubItem after the nested Write so the writer can
            // fill in the length and restore its outer state. The nested call resolves to the
            // GM_RankInfo overload by static type.
            SubItemToken subItemToken = ProtoWriter.StartSubItem(mSelfInfo, writer);
            Write(mSelfInfo, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        List<PBMessage.GM_RankInfo> mRankInfo = message.m_RankInfo;
        // A null or empty list writes nothing for field 3. Each element gets its own header and
        // sub-item, so the list is encoded as repeated, not packed, entries in list order; three
        // elements produce three field-3 records.
        if (mRankInfo != null)
        {
            List<PBMessage.GM_RankInfo>.Enumerator enumerator = mRankInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_RankInfo current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken subItemToken1 = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(subItemToken1, writer);
            }
        }
        // Extension data goes last, after all known fields, so fields unknown at read time are
        // re-emitted exactly as they were captured.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a GM_RankListReturn, merging into the supplied object or one created on demand. Nested
    /// GM_RankInfo values are read through their own Read overload inside sub-item boundaries.
    /// </summary>
    private static PBMessage.GM_RankListReturn Read(PBMessage.GM_RankListReturn message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                PBMessage.GM_RankListReturn gMRankListReturn = message;
                if (gMRankListReturn == null)
                {
                    PBMessage.GM_RankListReturn gMRankListReturnPtr = new PBMessage.GM_RankListReturn();
                    ProtoReader.NoteObject(gMRankListReturnPtr, reader);
                    gMRankListReturn = gMRankListReturnPtr;
                }
                value = reader.ReadInt32();
                gMRankListReturn.m_RankType = value;
                message = gMRankListReturn;
            }
            else if (field == 2)
            {
                PBMessage.GM_RankListReturn gMRankListReturn1 = message;
                if (gMRankListReturn1 == null)
                {
                    PBMessage.GM_RankListReturn gMRankListReturnPtr1 = new PBMessage.GM_RankListReturn();
                    ProtoReader.NoteObject(gMRankListReturnPtr1, reader);
                    gMRankListReturn1 = gMRankListReturnPtr1;
                }
                // The current m_SelfInfo is passed as the target to the nested Read. The returned
                // object is stored back only when it is not null.
                PBMessage.GM_RankInfo mSelfInfo = gMRankListReturn1.m_SelfInfo;
                // StartSubItem reads the length prefix and confines the reader to that many bytes,
                // so the nested Read's loop stops at the end of the sub-message. EndSubItem then
                // returns the reader to the outer message; skipping it would leave the reader
                // limited to the inner message.
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                PBMessage.GM_RankInfo gMRankInfo = Read(mSelfInfo, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                PBMessage.GM_RankInfo gMRankInfo1 = gMRankInfo;
                if (gMRankInfo1 != null)
                {
                    gMRankListReturn1.m_SelfInfo = gMRankInfo1;
                }
                message = gMRankListReturn1;
            }
            else if (field == 3)
            {
                PBMessage.GM_RankListReturn gMRankListReturn2 = message;
                if (gMRankListReturn2 == null)
                {
                    PBMessage.GM_RankListReturn gMRankListReturnPtr2 = new PBMessage.GM_RankListReturn();
                    ProtoReader.NoteObject(gMRankListReturnPtr2, reader);
                    gMRankListReturn2 = gMRankListReturnPtr2;
                }
                List<PBMessage.GM_RankInfo> mRankInfo = gMRankListReturn2.m_RankInfo;
                if (mRankInfo == null)
                {
                    mRankInfo = new List<PBMessage.GM_RankInfo>();
                }
                // The current field number is kept so TryReadFieldHeader can consume consecutive
                // field-3 records in one pass; it succeeds only when the next header has this same
                // number. For example, three back-to-back entries run the loop three times. A
                // following field-1 header makes it return false without consuming the header, and
                // the outer loop then handles that field. Field-3 records separated by other
                // fields re-enter this branch later.
                value = reader.FieldNumber;
                do
                {
                    List<PBMessage.GM_RankInfo> gMRankInfos = mRankInfo;
                    SubItemToken subItemToken1 = ProtoReader.StartSubItem(reader);
                    // Each element is read with a null target, so every record becomes a new
                    // GM_RankInfo rather than merging into an earlier one. The do-while reads at
                    // least one element, matching the header that led into this branch.
                    PBMessage.GM_RankInfo gMRankInfo2 = Read((PBMessage.GM_RankInfo)null, reader);
                    ProtoReader.EndSubItem(subItemToken1, reader);
                    // Elements are added in wire order, so the order produced by Write is kept.
                    gMRankInfos.Add(gMRankInfo2);
                }
                while (reader.TryReadFieldHeader(value));
                message = gMRankListReturn2;
            }
            else
            {
                PBMessage.GM_RankListReturn gMRankListReturn3 = message;
                if (gMRankListReturn3 == null)
                {
                    PBMessage.GM_RankListReturn gMRankListReturnPtr3 = new PBMessage.GM_RankListReturn();
                    ProtoReader.NoteObject(gMRankListReturnPtr3, reader);
                    gMRankListReturn3 = gMRankListReturnPtr3;
                }
                // Unknown fields of the list message are kept as extension data in the same way as
                // for the other message types.
                reader.AppendExtensionData(gMRankListReturn3);
                message = gMRankListReturn3;
            }
        }
        PBMessage.GM_RankListReturn gMRankListReturn4 = message;
        if (gMRankListReturn4 == null)
        {
            PBMessage.GM_RankListReturn gMRankListReturnPtr4 = new PBMessage.GM_RankListReturn();
            ProtoReader.NoteObject(gMRankListReturnPtr4, reader);
            gMRankListReturn4 = gMRankListReturnPtr4;
        }
        return gMRankListReturn4;
    }

    /// <summary>
    /// Writes GM_ReadAudio: aredId as field 1 and audioGmid as field 2, both always present, then
    /// IP as field 3 only when it holds text.
    /// </summary>
    private static void Write(PBMessage.GM_ReadAudio message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_ReadAudio))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReadAudio), message.GetType());
        }
        int aredId = message.aredId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(aredId, writer);
        int audioGmid = message.audioGmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(audioGmid, writer);
        string iP = message.IP;
        // Both null and the empty string omit field 3, so a reader cannot tell them apart. On
        // Read, an absent field 3 leaves IP at the target's existing value.
        if (iP != null && !(iP == ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(iP, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_ReadAudio into the supplied object or a newly created one. Fields 1 and 2 are
    /// varint ints, field 3 is a string, and other field numbers are kept as extension data.
    /// </summary>
    private static PBMessage.GM_ReadAudio Read(PBMessage.GM_ReadAudio message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                PBMessage.GM_ReadAudio gMReadAudio = message;
                if (gMReadAudio == null)
                {
                    PBMessage.GM_ReadAudio gMReadAudioPtr = new PBMessage.GM_ReadAudio();
                    ProtoReader.NoteObject(gMReadAudioPtr, reader);
                    gMReadAudio = gMReadAudioPtr;
                }
                value = reader.ReadInt32();
                gMReadAudio.aredId = value;
                message = gMReadAudio;
            }
            else if (field == 2)
            {
                PBMessage.GM_ReadAudio gMReadAudio1 = message;
                if (gMReadAudio1 == null)
                {
                    PBMessage.GM_ReadAudio gMReadAudioPtr1 = new PBMessage.GM_ReadAudio();
                    ProtoReader.NoteObject(gMReadAudioPtr1, reader);
                    gMReadAudio1 = gMReadAudioPtr1;
                }
                value = reader.ReadInt32();
                gMReadAudio1.audioGmid = value;
                message = gMReadAudio1;
            }
            else if (field == 3)
            {
                PBMessage.GM_ReadAudio gMReadAudio2 = message;
                if (gMReadAudio2 == null)
                {
                    PBMessage.GM_ReadAudio gMReadAudioPtr2 = new PBMessage.GM_ReadAudio();
                    ProtoReader.NoteObject(gMReadAudioPtr2, reader);
                    gMReadAudio2 = gMReadAudioPtr2;
                }
                string str = reader.ReadString();
                // Only a null string is skipped; an empty string on the wire would replace IP,
                // though Write never emits one.
                if (str != null)
                {
                    gMReadAudio2.IP = str;
                }
                message = gMReadAudio2;
            }
            else
            {
                PBMessage.GM_ReadAudio gMReadAudio3 = message;
                if (gMReadAudio3 == null)
                {
                    PBMessage.GM_ReadAudio gMReadAudioPtr3 = new PBMessage.GM_ReadAudio();
                    ProtoReader.NoteObject(gMReadAudioPtr3, reader);
                    gMReadAudio3 = gMReadAudioPtr3;
                }
                reader.AppendExtensionData(gMReadAudio3);
                message = gMReadAudio3;
            }
        }
        PBMessage.GM_ReadAudio gMReadAudio4 = message;
        if (gMReadAudio4 == null)
        {
            PBMessage.GM_ReadAudio gMReadAudioPtr4 = new PBMessage.GM_ReadAudio();
            ProtoReader.NoteObject(gMReadAudioPtr4, reader);
            gMReadAudio4 = gMReadAudioPtr4;
        }
        return gMReadAudio4;
    }

    /// <summary>
    /// Writes GM_RealUse with typeID always present as field 1, and count as field 2 only when it
    /// is non-zero.
    /// </summary>
    private static void Write(PBMessage.GM_RealUse message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RealUse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RealUse), message.GetType());
        }
        int typeId = message.typeID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt32 encodes negative values as sign-extended 64-bit varints, so a typeID of -1
        // takes ten bytes while small positive ids take one.
        ProtoWriter.WriteInt32(typeId, writer);
        uint count = message.count;
        // A count of 0 is conveyed by absence, and the reader then keeps whatever count the target
        // had. A count of 300 is written as header 0x10 followed by the varint bytes 0xAC 0x02.
        if (count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(count, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_RealUse: field 1 into typeID, field 2 into count as an unsigned varint, and other
    /// fields into extension data.
    /// </summary>
    private static PBMessage.GM_RealUse Read(PBMessage.GM_RealUse message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                PBMessage.GM_RealUse gMRealUse = message;
                if (gMRealUse == null)
                {
                    PBMessage.GM_RealUse gMRealUsePtr = new PBMessage.GM_RealUse();
                    ProtoReader.NoteObject(gMRealUsePtr, reader);
                    gMRealUse = gMRealUsePtr;
                }
                int typeId = reader.ReadInt32();
                gMRealUse.typeID = typeId;
                message = gMRealUse;
            }
            else if (field == 2)
            {
                PBMessage.GM_RealUse gMRealUse1 = message;
                if (gMRealUse1 == null)
                {
                    PBMessage.GM_RealUse gMRealUsePtr1 = new PBMessage.GM_RealUse();
                    ProtoReader.NoteObject(gMRealUsePtr1, reader);
                    gMRealUse1 = gMRealUsePtr1;
                }
                // ReadUInt32 takes the varint as unsigned, so values above int.MaxValue written by
                // WriteUInt32 come back intact.
                uint count = reader.ReadUInt32();
                gMRealUse1.count = count;
                message = gMRealUse1;
            }
            else
            {
                PBMessage.GM_RealUse gMRealUse2 = message;
                if (gMRealUse2 == null)
                {
                    PBMessage.GM_RealUse gMRealUsePtr2 = new PBMessage.GM_RealUse();
                    ProtoReader.NoteObject(gMRealUsePtr2, reader);
                    gMRealUse2 = gMRealUsePtr2;
                }
                reader.AppendExtensionData(gMRealUse2);
                message = gMRealUse2;
            }
        }
        PBMessage.GM_RealUse gMRealUse3 = message;
        if (gMRealUse3 == null)
        {
            PBMessage.GM_RealUse gMRealUsePtr3 = new PBMessage.GM_RealUse();
            ProtoReader.NoteObject(gMRealUsePtr3, reader);
            gMRealUse3 = gMRealUsePtr3;
        }
        return gMRealUse3;
    }

    /// <summary>
    /// Writes GM_RecordAccountInfo: username, userpassword and userkey as string fields 1 to 3,
    /// platform as varint field 4 and channel as string field 5, in that order.
    /// </summary>
    private static void Write(PBMessage.GM_RecordAccountInfo message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RecordAccountInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RecordAccountInfo), message.GetType());
        }
        string username = message.username;
        // Unlike IP in GM_ReadAudio, these string checks test only for null. An empty username is
        // still written as a zero-length field and reads back as an empty string.
        if (username != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(username, writer);
        }
        string userpassword = message.userpassword;
        if (userpassword != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userpassword, writer);
        }
        string userkey = message.userkey;
        if (userkey != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(userkey, writer);
        }
        int platform = message.platform;
        // platform is written even when 0, so field 4 is always present in the output.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(platform, writer);
        string channel = message.channel;
        if (channel != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(channel, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_RecordAccountInfo field by field into the supplied object or a newly created one.
    /// Fields 1, 2, 3 and 5 are strings and field 4 is a varint int.
    /// </summary>
    private static PBMessage.GM_RecordAccountInfo Read(PBMessage.GM_RecordAccountInfo message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // str and value are declared once and reused across branches because each iteration
            // handles exactly one field.
            string str;
            int value;
            if (field == 1)
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo = message;
                if (gMRecordAccountInfo == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr, reader);
                    gMRecordAccountInfo = gMRecordAccountInfoPtr;
                }
                str = reader.ReadString();
                // A null result leaves the previous username in place; any non-null value,
                // including an empty one, replaces it.
                if (str != null)
                {
                    gMRecordAccountInfo.username = str;
                }
                message = gMRecordAccountInfo;
            }
            else if (field == 2)
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo1 = message;
                if (gMRecordAccountInfo1 == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr1 = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr1, reader);
                    gMRecordAccountInfo1 = gMRecordAccountInfoPtr1;
                }
                str = reader.ReadString();
                if (str != null)
                {
                    gMRecordAccountInfo1.userpassword = str;
                }
                message = gMRecordAccountInfo1;
            }
            else if (field == 3)
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo2 = message;
                if (gMRecordAccountInfo2 == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr2 = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr2, reader);
                    gMRecordAccountInfo2 = gMRecordAccountInfoPtr2;
                }
                str = reader.ReadString();
                if (str != null)
                {
                    gMRecordAccountInfo2.userkey = str;
                }
                message = gMRecordAccountInfo2;
            }
            else if (field == 4)
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo3 = message;
                if (gMRecordAccountInfo3 == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr3 = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr3, reader);
                    gMRecordAccountInfo3 = gMRecordAccountInfoPtr3;
                }
                value = reader.ReadInt32();
                gMRecordAccountInfo3.platform = value;
                message = gMRecordAccountInfo3;
            }
            else if (field == 5)
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo4 = message;
                if (gMRecordAccountInfo4 == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr4 = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr4, reader);
                    gMRecordAccountInfo4 = gMRecordAccountInfoPtr4;
                }
                str = reader.ReadString();
                if (str != null)
                {
                    gMRecordAccountInfo4.channel = str;
                }
                message = gMRecordAccountInfo4;
            }
            else
            {
                PBMessage.GM_RecordAccountInfo gMRecordAccountInfo5 = message;
                if (gMRecordAccountInfo5 == null)
                {
                    PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr5 = new PBMessage.GM_RecordAccountInfo();
                    ProtoReader.NoteObject(gMRecordAccountInfoPtr5, reader);
                    gMRecordAccountInfo5 = gMRecordAccountInfoPtr5;
                }
                reader.AppendExtensionData(gMRecordAccountInfo5);
                message = gMRecordAccountInfo5;
            }
        }
        PBMessage.GM_RecordAccountInfo gMRecordAccountInfo6 = message;
        if (gMRecordAccountInfo6 == null)
        {
            PBMessage.GM_RecordAccountInfo gMRecordAccountInfoPtr6 = new PBMessage.GM_RecordAccountInfo();
            ProtoReader.NoteObject(gMRecordAccountInfoPtr6, reader);
            gMRecordAccountInfo6 = gMRecordAccountInfoPtr6;
        }
        return gMRecordAccountInfo6;
    }

    /// <summary>
    /// Writes GM_Recover_DeleteRole_Notify as a single always-present varint field 1 holding
    /// roleid, plus any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_Recover_DeleteRole_Notify message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_Recover_DeleteRole_Notify))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Recover_DeleteRole_Notify), message.GetType());
        }
        int roleid = message.roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleid, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_Recover_DeleteRole_Notify. Only field 1 is known, so every other field number is
    /// stored as extension data.
    /// </summary>
    private static PBMessage.GM_Recover_DeleteRole_Notify Read(PBMessage.GM_Recover_DeleteRole_Notify message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotify = message;
                if (gMRecoverDeleteRoleNotify == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotifyPtr = new PBMessage.GM_Recover_DeleteRole_Notify();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleNotifyPtr, reader);
                    gMRecoverDeleteRoleNotify = gMRecoverDeleteRoleNotifyPtr;
                }
                int roleid = reader.ReadInt32();
                gMRecoverDeleteRoleNotify.roleid = roleid;
                message = gMRecoverDeleteRoleNotify;
            }
            else
            {
                PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotify1 = message;
                if (gMRecoverDeleteRoleNotify1 == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotifyPtr1 = new PBMessage.GM_Recover_DeleteRole_Notify();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleNotifyPtr1, reader);
                    gMRecoverDeleteRoleNotify1 = gMRecoverDeleteRoleNotifyPtr1;
                }
                reader.AppendExtensionData(gMRecoverDeleteRoleNotify1);
                message = gMRecoverDeleteRoleNotify1;
            }
        }
        PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotify2 = message;
        if (gMRecoverDeleteRoleNotify2 == null)
        {
            PBMessage.GM_Recover_DeleteRole_Notify gMRecoverDeleteRoleNotifyPtr2 = new PBMessage.GM_Recover_DeleteRole_Notify();
            ProtoReader.NoteObject(gMRecoverDeleteRoleNotifyPtr2, reader);
            gMRecoverDeleteRoleNotify2 = gMRecoverDeleteRoleNotifyPtr2;
        }
        return gMRecoverDeleteRoleNotify2;
    }

    /// <summary>
    /// Writes GM_Recover_DeleteRole_Request with accountid as field 1 and roleid as field 2, both
    /// written even when zero.
    /// </summary>
    private static void Write(PBMessage.GM_Recover_DeleteRole_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_Recover_DeleteRole_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Recover_DeleteRole_Request), message.GetType());
        }
        int accountid = message.accountid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(accountid, writer);
        int roleid = message.roleid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleid, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_Recover_DeleteRole_Request: field 1 sets accountid and field 2 sets roleid. An
    /// empty payload yields a default instance.
    /// </summary>
    private static PBMessage.GM_Recover_DeleteRole_Request Read(PBMessage.GM_Recover_DeleteRole_Request message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequest = message;
                if (gMRecoverDeleteRoleRequest == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequestPtr = new PBMessage.GM_Recover_DeleteRole_Request();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleRequestPtr, reader);
                    gMRecoverDeleteRoleRequest = gMRecoverDeleteRoleRequestPtr;
                }
                value = reader.ReadInt32();
                gMRecoverDeleteRoleRequest.accountid = value;
                message = gMRecoverDeleteRoleRequest;
            }
            else if (field == 2)
            {
                PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequest1 = message;
                if (gMRecoverDeleteRoleRequest1 == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequestPtr1 = new PBMessage.GM_Recover_DeleteRole_Request();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleRequestPtr1, reader);
                    gMRecoverDeleteRoleRequest1 = gMRecoverDeleteRoleRequestPtr1;
                }
                value = reader.ReadInt32();
                gMRecoverDeleteRoleRequest1.roleid = value;
                message = gMRecoverDeleteRoleRequest1;
            }
            else
            {
                PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequest2 = message;
                if (gMRecoverDeleteRoleRequest2 == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequestPtr2 = new PBMessage.GM_Recover_DeleteRole_Request();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleRequestPtr2, reader);
                    gMRecoverDeleteRoleRequest2 = gMRecoverDeleteRoleRequestPtr2;
                }
                reader.AppendExtensionData(gMRecoverDeleteRoleRequest2);
                message = gMRecoverDeleteRoleRequest2;
            }
        }
        PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequest3 = message;
        if (gMRecoverDeleteRoleRequest3 == null)
        {
            PBMessage.GM_Recover_DeleteRole_Request gMRecoverDeleteRoleRequestPtr3 = new PBMessage.GM_Recover_DeleteRole_Request();
            ProtoReader.NoteObject(gMRecoverDeleteRoleRequestPtr3, reader);
            gMRecoverDeleteRoleRequest3 = gMRecoverDeleteRoleRequestPtr3;
        }
        return gMRecoverDeleteRoleRequest3;
    }

    /// <summary>
    /// Writes GM_Recover_DeleteRole_Return as one always-present varint field 1 holding result.
    /// </summary>
    private static void Write(PBMessage.GM_Recover_DeleteRole_Return message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_Recover_DeleteRole_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Recover_DeleteRole_Return), message.GetType());
        }
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_Recover_DeleteRole_Return. A repeated field 1 overwrites result, so the last value
    /// on the wire wins.
    /// </summary>
    private static PBMessage.GM_Recover_DeleteRole_Return Read(PBMessage.GM_Recover_DeleteRole_Return message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturn = message;
                if (gMRecoverDeleteRoleReturn == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturnPtr = new PBMessage.GM_Recover_DeleteRole_Return();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleReturnPtr, reader);
                    gMRecoverDeleteRoleReturn = gMRecoverDeleteRoleReturnPtr;
                }
                int result = reader.ReadInt32();
                gMRecoverDeleteRoleReturn.result = result;
                message = gMRecoverDeleteRoleReturn;
            }
            else
            {
                PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturn1 = message;
                if (gMRecoverDeleteRoleReturn1 == null)
                {
                    PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturnPtr1 = new PBMessage.GM_Recover_DeleteRole_Return();
                    ProtoReader.NoteObject(gMRecoverDeleteRoleReturnPtr1, reader);
                    gMRecoverDeleteRoleReturn1 = gMRecoverDeleteRoleReturnPtr1;
                }
                reader.AppendExtensionData(gMRecoverDeleteRoleReturn1);
                message = gMRecoverDeleteRoleReturn1;
            }
        }
        PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturn2 = message;
        if (gMRecoverDeleteRoleReturn2 == null)
        {
            PBMessage.GM_Recover_DeleteRole_Return gMRecoverDeleteRoleReturnPtr2 = new PBMessage.GM_Recover_DeleteRole_Return();
            ProtoReader.NoteObject(gMRecoverDeleteRoleReturnPtr2, reader);
            gMRecoverDeleteRoleReturn2 = gMRecoverDeleteRoleReturnPtr2;
        }
        return gMRecoverDeleteRoleReturn2;
    }

    /// <summary>
    /// Writes GM_RefinMaxReturn's four int fields unconditionally in field order. A message with
    /// all four at zero still produces eight bytes: one header byte (0x08, 0x10, 0x18, 0x20) and
    /// one zero value byte per field.
    /// </summary>
    private static void Write(PBMessage.GM_RefinMaxReturn message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RefinMaxReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RefinMaxReturn), message.GetType());
        }
        int m_result = message.m_result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_result, writer);
        int m_type = message.m_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_type, writer);
        int mRefinlevel = message.m_refinlevel;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mRefinlevel, writer);
        int mRefinCount = message.m_refinCount;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mRefinCount, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_RefinMaxReturn: fields 1 to 4 map to m_result, m_type, m_refinlevel and
    /// m_refinCount, and anything else becomes extension data.
    /// </summary>
    private static PBMessage.GM_RefinMaxReturn Read(PBMessage.GM_RefinMaxReturn message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int value;
            if (field == 1)
            {
                PBMessage.GM_RefinMaxReturn gMRefinMaxReturn = message;
                if (gMRefinMaxReturn == null)
                {
                    PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr = new PBMessage.GM_RefinMaxReturn();
                    ProtoReader.NoteObject(gMRefinMaxReturnPtr, reader);
                    gMRefinMaxReturn = gMRefinMaxReturnPtr;
                }
                value = reader.ReadInt32();
                gMRefinMaxReturn.m_result = value;
                message = gMRefinMaxReturn;
            }
            else if (field == 2)
            {
                PBMessage.GM_RefinMaxReturn gMRefinMaxReturn1 = message;
                if (gMRefinMaxReturn1 == null)
                {
                    PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr1 = new PBMessage.GM_RefinMaxReturn();
                    ProtoReader.NoteObject(gMRefinMaxReturnPtr1, reader);
                    gMRefinMaxReturn1 = gMRefinMaxReturnPtr1;
                }
                value = reader.ReadInt32();
                gMRefinMaxReturn1.m_type = value;
                message = gMRefinMaxReturn1;
            }
            else if (field == 3)
            {
                PBMessage.GM_RefinMaxReturn gMRefinMaxReturn2 = message;
                if (gMRefinMaxReturn2 == null)
                {
                    PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr2 = new PBMessage.GM_RefinMaxReturn();
                    ProtoReader.NoteObject(gMRefinMaxReturnPtr2, reader);
                    gMRefinMaxReturn2 = gMRefinMaxReturnPtr2;
                }
                value = reader.ReadInt32();
                gMRefinMaxReturn2.m_refinlevel = value;
                message = gMRefinMaxReturn2;
            }
            else if (field == 4)
            {
                PBMessage.GM_RefinMaxReturn gMRefinMaxReturn3 = message;
                if (gMRefinMaxReturn3 == null)
                {
                    PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr3 = new PBMessage.GM_RefinMaxReturn();
                    ProtoReader.NoteObject(gMRefinMaxReturnPtr3, reader);
                    gMRefinMaxReturn3 = gMRefinMaxReturnPtr3;
                }
                value = reader.ReadInt32();
                gMRefinMaxReturn3.m_refinCount = value;
                message = gMRefinMaxReturn3;
            }
            else
            {
                PBMessage.GM_RefinMaxReturn gMRefinMaxReturn4 = message;
                if (gMRefinMaxReturn4 == null)
                {
                    PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr4 = new PBMessage.GM_RefinMaxReturn();
                    ProtoReader.NoteObject(gMRefinMaxReturnPtr4, reader);
                    gMRefinMaxReturn4 = gMRefinMaxReturnPtr4;
                }
                reader.AppendExtensionData(gMRefinMaxReturn4);
                message = gMRefinMaxReturn4;
            }
        }
        PBMessage.GM_RefinMaxReturn gMRefinMaxReturn5 = message;
        if (gMRefinMaxReturn5 == null)
        {
            PBMessage.GM_RefinMaxReturn gMRefinMaxReturnPtr5 = new PBMessage.GM_RefinMaxReturn();
            ProtoReader.NoteObject(gMRefinMaxReturnPtr5, reader);
            gMRefinMaxReturn5 = gMRefinMaxReturnPtr5;
        }
        return gMRefinMaxReturn5;
    }

    /// <summary>
    /// Writes GM_RefinTrueMaxRequest with m_Gmid as a 64-bit varint field 1 and m_type as field 2,
    /// both always present.
    /// </summary>
    private static void Write(PBMessage.GM_RefinTrueMaxRequest message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RefinTrueMaxRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RefinTrueMaxRequest), message.GetType());
        }
        long m_Gmid = message.m_Gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt64 uses plain varint encoding, not zigzag, so any negative m_Gmid takes ten
        // bytes while an id of 1 takes one.
        ProtoWriter.WriteInt64(m_Gmid, writer);
        int m_type = message.m_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_type, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_RefinTrueMaxRequest into the supplied object or a newly created one, with unknown
    /// fields kept as extension data.
    /// </summary>
    private static PBMessage.GM_RefinTrueMaxRequest Read(PBMessage.GM_RefinTrueMaxRequest message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequest = message;
                if (gMRefinTrueMaxRequest == null)
                {
                    PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequestPtr = new PBMessage.GM_RefinTrueMaxRequest();
                    ProtoReader.NoteObject(gMRefinTrueMaxRequestPtr, reader);
                    gMRefinTrueMaxRequest = gMRefinTrueMaxRequestPtr;
                }
                // ReadInt64 pairs with the WriteInt64 used by Write. Reading this field with a
                // 32-bit reader would not hold ids beyond the 32-bit range.
                long gmid = reader.ReadInt64();
                gMRefinTrueMaxRequest.m_Gmid = gmid;
                message = gMRefinTrueMaxRequest;
            }
            else if (field == 2)
            {
                PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequest1 = message;
                if (gMRefinTrueMaxRequest1 == null)
                {
                    PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequestPtr1 = new PBMessage.GM_RefinTrueMaxRequest();
                    ProtoReader.NoteObject(gMRefinTrueMaxRequestPtr1, reader);
                    gMRefinTrueMaxRequest1 = gMRefinTrueMaxRequestPtr1;
                }
                int type = reader.ReadInt32();
                gMRefinTrueMaxRequest1.m_type = type;
                message = gMRefinTrueMaxRequest1;
            }
            else
            {
                PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequest2 = message;
                if (gMRefinTrueMaxRequest2 == null)
                {
                    PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequestPtr2 = new PBMessage.GM_RefinTrueMaxRequest();
                    ProtoReader.NoteObject(gMRefinTrueMaxRequestPtr2, reader);
                    gMRefinTrueMaxRequest2 = gMRefinTrueMaxRequestPtr2;
                }
                reader.AppendExtensionData(gMRefinTrueMaxRequest2);
                message = gMRefinTrueMaxRequest2;
            }
        }
        PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequest3 = message;
        if (gMRefinTrueMaxRequest3 == null)
        {
            PBMessage.GM_RefinTrueMaxRequest gMRefinTrueMaxRequestPtr3 = new PBMessage.GM_RefinTrueMaxRequest();
            ProtoReader.NoteObject(gMRefinTrueMaxRequestPtr3, reader);
            gMRefinTrueMaxRequest3 = gMRefinTrueMaxRequestPtr3;
        }
        return gMRefinTrueMaxRequest3;
    }

    /// <summary>
    /// Writes GM_RefinTrueRequest as a single always-present 64-bit varint field 1 holding m_Gmid.
    /// </summary>
    private static void Write(PBMessage.GM_RefinTrueRequest message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RefinTrueRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RefinTrueRequest), message.GetType());
        }
        long m_Gmid = message.m_Gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(m_Gmid, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads GM_RefinTrueRequest: field 1 fills m_Gmid through ReadInt64, and other fields are kept
    /// as extension data.
    /// </summary>
    private static PBMessage.GM_RefinTrueRequest Read(PBMessage.GM_RefinTrueRequest message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                PBMessage.GM_RefinTrueRequest gMRefinTrueRequest = message;
                if (gMRefinTrueRequest == null)
                {
                    PBMessage.GM_RefinTrueRequest gMRefinTrueRequestPtr = new PBMessage.GM_RefinTrueRequest();
                    ProtoReader.NoteObject(gMRefinTrueRequestPtr, reader);
                    gMRefinTrueRequest = gMRefinTrueRequestPtr;
                }
                long gmid = reader.ReadInt64();
                gMRefinTrueRequest.m_Gmid = gmid;
                message = gMRefinTrueRequest;
            }
            else
            {
                PBMessage.GM_RefinTrueRequest gMRefinTrueRequest1 = message;
                if (gMRefinTrueRequest1 == null)
                {
                    PBMessage.GM_RefinTrueRequest gMRefinTrueRequestPtr1 = new PBMessage.GM_RefinTrueRequest();
                    ProtoReader.NoteObject(gMRefinTrueRequestPtr1, reader);
                    gMRefinTrueRequest1 = gMRefinTrueRequestPtr1;
                }
                reader.AppendExtensionData(gMRefinTrueRequest1);
                message = gMRefinTrueRequest1;
            }
        }
        PBMessage.GM_RefinTrueRequest gMRefinTrueRequest2 = message;
        if (gMRefinTrueRequest2 == null)
        {
            PBMessage.GM_RefinTrueRequest gMRefinTrueRequestPtr2 = new PBMessage.GM_RefinTrueRequest();
            ProtoReader.NoteObject(gMRefinTrueRequestPtr2, reader);
            gMRefinTrueRequest2 = gMRefinTrueRequestPtr2;
        }
        return gMRefinTrueRequest2;
    }

    /// <summary>
    /// Writes GM_RefinTrueReturn as a single always-present varint field 1 holding m_Result, after
    /// the exact-type check.
    /// </summary>
    private static void Write(PBMessage.GM_RefinTrueReturn message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_RefinTrueReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RefinTrueReturn), message.GetType());
        }
        int m_Result = message.m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_Result, writer);
        // Appending extension data last keeps any fields captured on an earlier read, placed after
        // field 1.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
