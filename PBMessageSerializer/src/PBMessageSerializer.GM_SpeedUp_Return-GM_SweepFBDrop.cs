/*
 * Protobuf-net read and write routines for several PBMessage types, defined on a partial TypeModel
 * subclass. Each Write checks that the object's runtime type matches exactly. It then emits a
 * field header followed by the value for each known field, in ascending field-number order, and
 * ends by appending any extension data stored on the object. Each Read loops over field headers
 * until the reader reports none, creates the target lazily on the first field, and stores
 * unrecognised fields as extension data. Nested and repeated messages are framed with
 * StartSubItem/EndSubItem tokens, and the overloads call one another to handle list elements.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads a GM_SpeedUp_Return, merging into the given instance or creating one when it is null.
    /// Field 1 fills m_Result. Field 3 is a nested message read by the GM_WishPondInfo overload,
    /// and any other field number is kept as extension data.
    /// </summary>
    private static GM_SpeedUp_Return Read(GM_SpeedUp_Return a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop; positive values are field numbers.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                int num3;
                // The object is created only when a field actually arrives, and NoteObject
                // registers the new instance with the reader before any value is stored on it.
                if ((object) a == null)
                {
                    GM_SpeedUp_Return state = new GM_SpeedUp_Return();
                    ProtoReader.NoteObject(state, b);
                    a = state;
                }
                a.m_Result = num3 = b.ReadInt32();
            }
            else if (num == 3)
            {
                if ((object) a == null)
                {
                    GM_SpeedUp_Return return3 = new GM_SpeedUp_Return();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                // StartSubItem limits the reader to the nested message's length-prefixed span. The
                // matching EndSubItem with the same token must follow the nested read, or the
                // outer loop would resume at the wrong position.
                SubItemToken token = ProtoReader.StartSubItem(b);
                // The current m_WishPondInfo is passed in so the nested fields merge into it
                // rather than replacing it.
                GM_WishPondInfo readValue = Read(a.m_WishPondInfo, b);
                ProtoReader.EndSubItem(token, b);
                GM_WishPondInfo info = readValue;
                // A null result leaves the existing reference untouched instead of clearing it.
                if (info != null)
                {
                    a.m_WishPondInfo = info;
                }
            }
            else
            {
                // Unknown field numbers are not skipped and lost. AppendExtensionData keeps the
                // raw field on the instance, so the object must exist first, and the Write
                // methods' AppendExtensionData emits it again.
                if ((object) a == null)
                {
                    GM_SpeedUp_Return return4 = new GM_SpeedUp_Return();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                b.AppendExtensionData(a);
            }
        }
        // An empty message, or one with no fields before the end, still returns a new instance, so
        // this method does not return null.
        if ((object) a == null)
        {
            GM_SpeedUp_Return return5 = new GM_SpeedUp_Return();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StarReward: needStar as field 1, each info element as a length-delimited field
    /// 2, then status as field 3. The parameter must be non-null, because a.GetType() is called on
    /// it first.
    /// </summary>
    private static void Write(GM_StarReward a, ProtoWriter b)
    {
        // Only the exact type is accepted. A subclass would carry fields this writer does not know
        // about, so ThrowUnexpectedSubtype is called for it instead.
        if (a.GetType() != typeof(GM_StarReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StarReward), a.GetType());
        }
        int needStar = a.needStar;
        // needStar is written even when it is zero, so the field is always present on the wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(needStar, b);
        List<GM_StarRewardInfo> info = a.info;
        // A null list produces no field 2 at all. An empty list also produces no field 2, since
        // the loop never runs.
        if (info != null)
        {
            List<GM_StarRewardInfo>.Enumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                GM_StarRewardInfo current = enumerator.Current;
                // Each element gets its own field 2 header, the normal encoding of a repeated
                // message field, with no surrounding list wrapper.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                // The token from StartSubItem lets EndSubItem place the length prefix around the
                // element's bytes. Each StartSubItem must be paired with its EndSubItem in this
                // order.
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        int status = a.status;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(status, b);
        // Extension data captured by an earlier Read is written after the known fields, so unknown
        // fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StarReward: field 1 into needStar, field 3 into status, and runs of field 2 as
    /// GM_StarRewardInfo elements. All other fields become extension data.
    /// </summary>
    private static GM_StarReward Read(GM_StarReward a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num4;
            if (num == 1)
            {
                int num3;
                if ((object) a == null)
                {
                    GM_StarReward state = new GM_StarReward();
                    ProtoReader.NoteObject(state, b);
                    a = state;
                }
                a.needStar = num3 = b.ReadInt32();
            }
            else
            {
                if (num != 2)
                {
                    // Field 3 is handled in this nested branch, and continue returns to the outer
                    // header loop without reaching the list-reading code below.
                    if (num == 3)
                    {
                        if ((object) a == null)
                        {
                            GM_StarReward return4 = new GM_StarReward();
                            ProtoReader.NoteObject(return4, b);
                            a = return4;
                        }
                        a.status = num4 = b.ReadInt32();
                        continue;
                    }
                    // Any field other than 1, 2 or 3 reaches here and is stored as extension data
                    // on the instance.
                    if ((object) a == null)
                    {
                        GM_StarReward return5 = new GM_StarReward();
                        ProtoReader.NoteObject(return5, b);
                        a = return5;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
                if ((object) a == null)
                {
                    GM_StarReward return2 = new GM_StarReward();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                // Elements are added to the object's current list when it already has one. When it
                // has none, a new list is used.
                List<GM_StarRewardInfo> info = a.info;
                if (info == null)
                {
                    info = new List<GM_StarRewardInfo>();
                }
                // The current field number is remembered so that TryReadFieldHeader consumes the
                // next header only if it repeats the same number. For fields arriving as 2, 2, 3,
                // this inner loop reads two elements, and the outer loop then sees field 3.
                num4 = b.FieldNumber;
                do
                {
                    List<GM_StarRewardInfo> list2 = info;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Each element is read from null, so every list entry is a newly created
                    // GM_StarRewardInfo rather than a merge into an existing one.
                    GM_StarRewardInfo item = Read((GM_StarRewardInfo) null, b);
                    ProtoReader.EndSubItem(token, b);
                    list2.Add(item);
                }
                while (b.TryReadFieldHeader(num4));
            }
        }
        // Ensures a non-null result even when the input held no fields.
        if ((object) a == null)
        {
            GM_StarReward return6 = new GM_StarReward();
            ProtoReader.NoteObject(return6, b);
            a = return6;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StarRewardInfo as two int32 varints: rewardID as field 1 and rewardNum as field
    /// 2. Both are written even when zero. Under the protobuf varint encoding, a negative int32
    /// takes ten bytes.
    /// </summary>
    private static void Write(GM_StarRewardInfo a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StarRewardInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StarRewardInfo), a.GetType());
        }
        int rewardID = a.rewardID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(rewardID, b);
        int rewardNum = a.rewardNum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(rewardNum, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StarRewardInfo. If a field number repeats, each occurrence overwrites the
    /// previous one, so the last value on the wire wins.
    /// </summary>
    private static GM_StarRewardInfo Read(GM_StarRewardInfo a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if ((object) a == null)
                {
                    GM_StarRewardInfo return2 = new GM_StarRewardInfo();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.rewardID = num2 = b.ReadInt32();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_StarRewardInfo return3 = new GM_StarRewardInfo();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                a.rewardNum = num2 = b.ReadInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StarRewardInfo return4 = new GM_StarRewardInfo();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                // Unrecognised fields are kept on the instance so that Write can append them back
                // unchanged.
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StarRewardInfo return5 = new GM_StarRewardInfo();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StarState: the m_State string as field 1, then m_fbtypeid and m_level as uint32
    /// fields 2 and 3.
    /// </summary>
    private static void Write(GM_StarState a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StarState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StarState), a.GetType());
        }
        string mState = a.m_State;
        // A null string is omitted entirely, so reading it back leaves whatever m_State the
        // receiving object already had. An empty string is still written.
        if (mState != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(mState, b);
        }
        // The uint fields are written unconditionally, including zero, and are encoded as unsigned
        // varints.
        uint mFbtypeid = a.m_fbtypeid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(mFbtypeid, b);
        uint mLevel = a.m_level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(mLevel, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StarState, taking the string from field 1 and the two uint32 values from fields 2
    /// and 3.
    /// </summary>
    private static GM_StarState Read(GM_StarState a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            uint num3;
            if (num == 1)
            {
                string str;
                if ((object) a == null)
                {
                    GM_StarState state = new GM_StarState();
                    ProtoReader.NoteObject(state, b);
                    a = state;
                }
                str = b.ReadString();
                // m_State is assigned only when the reader returns a non-null string, so an
                // existing value is never replaced by null.
                if (str != null)
                {
                    a.m_State = str;
                }
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_StarState return3 = new GM_StarState();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                a.m_fbtypeid = num3 = b.ReadUInt32();
            }
            else if (num == 3)
            {
                if ((object) a == null)
                {
                    GM_StarState return4 = new GM_StarState();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                a.m_level = num3 = b.ReadUInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StarState return5 = new GM_StarState();
                    ProtoReader.NoteObject(return5, b);
                    a = return5;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StarState return6 = new GM_StarState();
            ProtoReader.NoteObject(return6, b);
            a = return6;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StartCount, which has a single uint32 field, sec, written as field 1 even when
    /// zero.
    /// </summary>
    private static void Write(GM_StartCount a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StartCount))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StartCount), a.GetType());
        }
        uint sec = a.sec;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(sec, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StartCount. Field 1 sets sec and any other field is kept as extension data.
    /// </summary>
    private static GM_StartCount Read(GM_StartCount a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                uint num2;
                if ((object) a == null)
                {
                    GM_StartCount state = new GM_StartCount();
                    ProtoReader.NoteObject(state, b);
                    a = state;
                }
                a.sec = num2 = b.ReadUInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StartCount return3 = new GM_StartCount();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StartCount return4 = new GM_StartCount();
            ProtoReader.NoteObject(return4, b);
            a = return4;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StartMatch: matchEndTime as field 1 and result as field 2, both int32 values
    /// that are always emitted.
    /// </summary>
    private static void Write(GM_StartMatch a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StartMatch))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StartMatch), a.GetType());
        }
        int matchEndTime = a.matchEndTime;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(matchEndTime, b);
        int result = a.result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(result, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StartMatch. Fields 1 and 2 map to matchEndTime and result, and other field
    /// numbers go to extension data.
    /// </summary>
    private static GM_StartMatch Read(GM_StartMatch a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if ((object) a == null)
                {
                    GM_StartMatch return2 = new GM_StartMatch();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.matchEndTime = num2 = b.ReadInt32();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_StartMatch return3 = new GM_StartMatch();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                a.result = num2 = b.ReadInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StartMatch return4 = new GM_StartMatch();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StartMatch return5 = new GM_StartMatch();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StripObject: m_Place as an int32 field 1 and m_GMID as an int64 field 2, both as
    /// varints and both always present.
    /// </summary>
    private static void Write(GM_StripObject a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StripObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StripObject), a.GetType());
        }
        int mPlace = a.m_Place;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(mPlace, b);
        long mGMID = a.m_GMID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt64(mGMID, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StripObject. Field 2 is read with ReadInt64 to match the int64 encoding used by
    /// Write.
    /// </summary>
    private static GM_StripObject Read(GM_StripObject a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                int num2;
                if ((object) a == null)
                {
                    GM_StripObject return2 = new GM_StripObject();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.m_Place = num2 = b.ReadInt32();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_StripObject return3 = new GM_StripObject();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                long num3 = b.ReadInt64();
                a.m_GMID = num3;
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StripObject return4 = new GM_StripObject();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StripObject return5 = new GM_StripObject();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_StripObjectResult. m_GMID and m_Result are always written, while m_PackID and
    /// m_Grid are written only when non-zero.
    /// </summary>
    private static void Write(GM_StripObjectResult a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_StripObjectResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_StripObjectResult), a.GetType());
        }
        long mGMID = a.m_GMID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt64(mGMID, b);
        int mResult = a.m_Result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(mResult, b);
        int mPackID = a.m_PackID;
        // Zero acts as "absent" for fields 3 and 4. With m_PackID 0 and m_Grid 5, the output
        // carries fields 1, 2 and 4 only, and a reader leaves m_PackID at whatever value its
        // instance already held.
        if (mPackID != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(mPackID, b);
        }
        int mGrid = a.m_Grid;
        if (mGrid != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(mGrid, b);
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_StripObjectResult, mapping field 1 to the int64 m_GMID and fields 2 to 4 to the
    /// int32 members m_Result, m_PackID and m_Grid.
    /// </summary>
    private static GM_StripObjectResult Read(GM_StripObjectResult a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                long num3;
                if ((object) a == null)
                {
                    GM_StripObjectResult return2 = new GM_StripObjectResult();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.m_GMID = num3 = b.ReadInt64();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_StripObjectResult return3 = new GM_StripObjectResult();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                a.m_Result = num2 = b.ReadInt32();
            }
            else if (num == 3)
            {
                if ((object) a == null)
                {
                    GM_StripObjectResult return4 = new GM_StripObjectResult();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                a.m_PackID = num2 = b.ReadInt32();
            }
            else if (num == 4)
            {
                if ((object) a == null)
                {
                    GM_StripObjectResult return5 = new GM_StripObjectResult();
                    ProtoReader.NoteObject(return5, b);
                    a = return5;
                }
                a.m_Grid = num2 = b.ReadInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_StripObjectResult return6 = new GM_StripObjectResult();
                    ProtoReader.NoteObject(return6, b);
                    a = return6;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_StripObjectResult return7 = new GM_StripObjectResult();
            ProtoReader.NoteObject(return7, b);
            a = return7;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_SuccessInfo: successId (field 1), successTime as int64 (field 2) and degree
    /// (field 5) always; getReward (field 3) and countDown (field 4) only when non-zero.
    /// </summary>
    private static void Write(GM_SuccessInfo a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_SuccessInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_SuccessInfo), a.GetType());
        }
        int successId = a.successId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(successId, b);
        long successTime = a.successTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt64(successTime, b);
        int getReward = a.getReward;
        // For example, with getReward 0 and countDown 30, the output holds fields 1, 2, 4 and 5,
        // and field 3 is absent.
        if (getReward != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(getReward, b);
        }
        int countDown = a.countDown;
        if (countDown != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(countDown, b);
        }
        int degree = a.degree;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(degree, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_SuccessInfo. Fields may arrive in any order, since each branch tests the field
    /// number independently, and absent fields keep the instance's existing values.
    /// </summary>
    private static GM_SuccessInfo Read(GM_SuccessInfo a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return2 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.successId = num2 = b.ReadInt32();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return3 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                // successTime is an int64 field, so it is read with ReadInt64 rather than the
                // int32 reader used for its neighbours.
                long num3 = b.ReadInt64();
                a.successTime = num3;
            }
            else if (num == 3)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return4 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                a.getReward = num2 = b.ReadInt32();
            }
            else if (num == 4)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return5 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return5, b);
                    a = return5;
                }
                a.countDown = num2 = b.ReadInt32();
            }
            else if (num == 5)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return6 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return6, b);
                    a = return6;
                }
                a.degree = num2 = b.ReadInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_SuccessInfo return7 = new GM_SuccessInfo();
                    ProtoReader.NoteObject(return7, b);
                    a = return7;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_SuccessInfo return8 = new GM_SuccessInfo();
            ProtoReader.NoteObject(return8, b);
            a = return8;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_SuccessInfoPack: roleId as field 1, then each sucInfo entry as its own
    /// length-delimited field 2, using the GM_SuccessInfo writer for the element bodies.
    /// </summary>
    private static void Write(GM_SuccessInfoPack a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_SuccessInfoPack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_SuccessInfoPack), a.GetType());
        }
        int roleId = a.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(roleId, b);
        List<GM_SuccessInfo> sucInfo = a.sucInfo;
        // A null list writes no field 2, which a reader cannot tell apart from an empty list.
        if (sucInfo != null)
        {
            List<GM_SuccessInfo>.Enumerator enumerator = sucInfo.GetEnumerator();
            while (enumerator.MoveNext())
            {
                GM_SuccessInfo current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_SuccessInfoPack. Runs of field 2 are gathered into GM_SuccessInfo elements in the
    /// same way as GM_StarReward reads its info list.
    /// </summary>
    private static GM_SuccessInfoPack Read(GM_SuccessInfoPack a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if ((object) a == null)
                {
                    GM_SuccessInfoPack return2 = new GM_SuccessInfoPack();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.roleId = num2 = b.ReadInt32();
            }
            else
            {
                // A field other than 1 or 2 goes to extension data, and continue restarts the
                // header loop.
                if (num != 2)
                {
                    if ((object) a == null)
                    {
                        GM_SuccessInfoPack return4 = new GM_SuccessInfoPack();
                        ProtoReader.NoteObject(return4, b);
                        a = return4;
                    }
                    b.AppendExtensionData(a);
                    continue;
                }
                if ((object) a == null)
                {
                    GM_SuccessInfoPack return3 = new GM_SuccessInfoPack();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                List<GM_SuccessInfo> sucInfo = a.sucInfo;
                if (sucInfo == null)
                {
                    sucInfo = new List<GM_SuccessInfo>();
                }
                // Consecutive field 2 headers are consumed here, one element per header. A header
                // with any other number ends the run and is handled by the outer loop.
                num2 = b.FieldNumber;
                do
                {
                    List<GM_SuccessInfo> list2 = sucInfo;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // A null target makes the GM_SuccessInfo overload build a new element for
                    // every entry.
                    GM_SuccessInfo item = Read((GM_SuccessInfo) null, b);
                    ProtoReader.EndSubItem(token, b);
                    list2.Add(item);
                }
                while (b.TryReadFieldHeader(num2));
            }
        }
        if ((object) a == null)
        {
            GM_SuccessInfoPack return5 = new GM_SuccessInfoPack();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }

    /// <summary>
    /// Writes a GM_SweepFBDrop: objectTypeid as field 1 and the member named num as field 2, both
    /// int32 and both always written.
    /// </summary>
    private static void Write(GM_SweepFBDrop a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GM_SweepFBDrop))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_SweepFBDrop), a.GetType());
        }
        int objectTypeid = a.objectTypeid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(objectTypeid, b);
        // The local num2 holds a.num. It carries no other meaning.
        int num2 = a.num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(num2, b);
        ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a GM_SweepFBDrop. Field 1 sets objectTypeid and field 2 sets num, and the method
    /// returns a new instance when the input had no fields and no instance was passed.
    /// </summary>
    private static GM_SweepFBDrop Read(GM_SweepFBDrop a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if ((object) a == null)
                {
                    GM_SweepFBDrop return2 = new GM_SweepFBDrop();
                    ProtoReader.NoteObject(return2, b);
                    a = return2;
                }
                a.objectTypeid = num2 = b.ReadInt32();
            }
            else if (num == 2)
            {
                if ((object) a == null)
                {
                    GM_SweepFBDrop return3 = new GM_SweepFBDrop();
                    ProtoReader.NoteObject(return3, b);
                    a = return3;
                }
                a.num = num2 = b.ReadInt32();
            }
            else
            {
                if ((object) a == null)
                {
                    GM_SweepFBDrop return4 = new GM_SweepFBDrop();
                    ProtoReader.NoteObject(return4, b);
                    a = return4;
                }
                // Unknown fields are preserved as extension data for the next Write.
                b.AppendExtensionData(a);
            }
        }
        if ((object) a == null)
        {
            GM_SweepFBDrop return5 = new GM_SweepFBDrop();
            ProtoReader.NoteObject(return5, b);
            a = return5;
        }
        return a;
    }
}
