/*
 * Hand-written protobuf encoders and decoders for a set of PBMessage classes, as overloads on a
 * protobuf-net TypeModel subclass. Each Write checks for the exact type, writes each known field
 * as a tag header followed by its value in field-number order, and then appends any unknown fields
 * kept from an earlier read. Each Read loops over field headers until the reader returns 0, sets
 * fields by number, creates the instance on first need and registers it with NoteObject. Nested
 * message lists are written as length-delimited sub-items by calling the matching Write overload
 * between StartSubItem and EndSubItem, and read back the same way through the matching Read
 * overload. The field numbers and wire types in each Write must match the cases in its Read, or
 * the bytes will not decode.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes all three fields even when they are zero, so each message takes at least six bytes.
    /// Field 1 as a varint gets the header byte (1&lt;&lt;3)|0 = 0x08, and chapterid 300 follows as
    /// the varint bytes 0xAC 0x02.
    /// </summary>
    static void Write(PBMessage.GM_JoinRoom instance, ProtoBuf.ProtoWriter dest)
    {
        // The check is for the exact type, not assignability, so a derived instance throws here
        // and is never written with this field layout.
        if(instance.GetType() != typeof(PBMessage.GM_JoinRoom)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinRoom), instance.GetType());
        uint val__chapterid = instance.chapterid;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__chapterid, dest);
        uint val__fbid = instance.fbid;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__fbid, dest);
        uint val__hardlevel = instance.hardlevel;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__hardlevel, dest);
        // Puts back any unknown fields that Read stored on the instance, after the known fields. A
        // round trip therefore keeps fields that this code does not know.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The caller may pass an existing instance to merge into, or null to get a new one. Each case
    /// creates the instance only when the first field arrives, and a scalar field that appears
    /// twice keeps its last value.
    /// </summary>
    static PBMessage.GM_JoinRoom Read(PBMessage.GM_JoinRoom instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which
        // ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                // NoteObject registers the new object with the reader before any field is set.
                // This creation step is repeated in every case because any field number may come
                // first.
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinRoom(), source);
                uint val__chapterid = source.ReadUInt32();
                instance.chapterid = val__chapterid;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinRoom(), source);
                uint val__fbid = source.ReadUInt32();
                instance.fbid = val__fbid;
                break;
            case 3:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinRoom(), source);
                uint val__hardlevel = source.ReadUInt32();
                instance.hardlevel = val__hardlevel;
                break;
            default:
                // An unrecognised field number is kept as extension data on the instance rather
                // than thrown away. Write later emits it again through AppendExtensionData.
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinRoom(), source);
                source.AppendExtensionData(instance);
                break;
            }
        // Handles an empty message, where no header was read and no case ran. Without this line
        // the method would return null instead of an instance with default values.
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinRoom(), source);
        return instance;
    }
    /// <summary>
    /// One field, teamID, is always written as a varint with header byte 0x08, followed by any
    /// extension data.
    /// </summary>
    static void Write(PBMessage.GM_JoinTeam instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_JoinTeam)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinTeam), instance.GetType());
        uint val__teamID = instance.teamID;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__teamID, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Follows the same pattern as the other Read overloads: field 1 sets teamID, and unknown
    /// fields go into extension data.
    /// </summary>
    static PBMessage.GM_JoinTeam Read(PBMessage.GM_JoinTeam instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinTeam(), source);
                uint val__teamID = source.ReadUInt32();
                instance.teamID = val__teamID;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinTeam(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_JoinTeam(), source);
        return instance;
    }
    /// <summary>
    /// Always writes kickOutRoleID as field 1, so a value of 0 still costs two bytes on the wire.
    /// </summary>
    static void Write(PBMessage.GM_KickOutPlayer instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_KickOutPlayer)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KickOutPlayer), instance.GetType());
        uint val__kickOutRoleID = instance.kickOutRoleID;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__kickOutRoleID, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// An empty payload still yields a new GM_KickOutPlayer, because the instance is created after
    /// the loop.
    /// </summary>
    static PBMessage.GM_KickOutPlayer Read(PBMessage.GM_KickOutPlayer instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KickOutPlayer(), source);
                uint val__kickOutRoleID = source.ReadUInt32();
                instance.kickOutRoleID = val__kickOutRoleID;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KickOutPlayer(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KickOutPlayer(), source);
        return instance;
    }
    /// <summary>
    /// battleType is written through WriteInt32 as a plain varint, so a negative value takes ten
    /// bytes under the usual protobuf sign extension. Fields 2 and 3 are always written, while
    /// fields 4 and 5 depend on their values.
    /// </summary>
    static void Write(PBMessage.GM_KillThousandPeople instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_KillThousandPeople)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KillThousandPeople), instance.GetType());
        int val__battleType = instance.battleType;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val__battleType, dest);
        uint val__current = instance.current;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__current, dest);
        uint val__max = instance.max;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__max, dest);
        // isCondition is written only when it is true, so false sends nothing for field 4. A
        // reader then leaves the field as the constructor set it.
        if(instance.isCondition == true)
        {
            bool val__isCondition = instance.isCondition;
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val__isCondition, dest);
        }
        // goldNum is left out when it is 0. With goldNum 5 the bytes are header 0x28, which is
        // (5<<3)|0, then 0x05.
        if(instance.goldNum != default(uint))
        {
            uint val__goldNum = instance.goldNum;
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val__goldNum, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Fields 4 and 5 may be absent because Write skips false and 0. When they are missing, no case
    /// runs for them and the instance keeps its earlier values.
    /// </summary>
    static PBMessage.GM_KillThousandPeople Read(PBMessage.GM_KillThousandPeople instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                int val__battleType = source.ReadInt32();
                instance.battleType = val__battleType;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                uint val__current = source.ReadUInt32();
                instance.current = val__current;
                break;
            case 3:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                uint val__max = source.ReadUInt32();
                instance.max = val__max;
                break;
            case 4:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                // ReadBoolean reads a varint, so this case needs the Variant wire type that Write
                // uses for field 4.
                bool val__isCondition = source.ReadBoolean();
                instance.isCondition = val__isCondition;
                break;
            case 5:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                uint val__goldNum = source.ReadUInt32();
                instance.goldNum = val__goldNum;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KillThousandPeople(), source);
        return instance;
    }
    /// <summary>
    /// Both fields are strings with wire type String, which is length-delimited. A null userKey or
    /// platform is skipped entirely, while an empty string is still written as a header and a
    /// length of 0.
    /// </summary>
    static void Write(PBMessage.GM_KoreaAccountInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_KoreaAccountInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KoreaAccountInfo), instance.GetType());
        string val__userKey = instance.userKey;
        // Without this null check, WriteString would be passed a null value.
        if(val__userKey != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val__userKey, dest);
        }
        string val__platform = instance.platform;
        if(val__platform != null)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(val__platform, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Each string field is set only when a non-null value comes back from the reader, so a
    /// property already set on a passed-in instance is kept otherwise.
    /// </summary>
    static PBMessage.GM_KoreaAccountInfo Read(PBMessage.GM_KoreaAccountInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaAccountInfo(), source);
                string val__userKey = source.ReadString();
                // If field 1 appears more than once, the last value read is the one kept.
                if(val__userKey != null) instance.userKey = val__userKey;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaAccountInfo(), source);
                string val__platform = source.ReadString();
                if(val__platform != null) instance.platform = val__platform;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaAccountInfo(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaAccountInfo(), source);
        return instance;
    }
    /// <summary>
    /// roleid is written as a signed varint field 1. The koreaAccountInfo list is then written as
    /// repeated field 2, with one length-delimited sub-message per element in list order.
    /// </summary>
    static void Write(PBMessage.GM_KoreaFriendRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_KoreaFriendRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KoreaFriendRequest), instance.GetType());
        int val__roleid = instance.roleid;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val__roleid, dest);
        // A null list writes nothing for field 2, and so does an empty one. Both cases look the
        // same on the wire.
        List<PBMessage.GM_KoreaAccountInfo> val__koreaAccountInfo = instance.koreaAccountInfo;
        if(val__koreaAccountInfo != null)
            foreach(PBMessage.GM_KoreaAccountInfo current in val__koreaAccountInfo)
            {
                // The header byte is (2<<3)|2 = 0x12, and the sub-message's length prefix comes
                // next.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem returns a token that EndSubItem needs so the writer can fill in the
                // length of the nested bytes. The nested Write must run between these two calls.
                SubItemToken token_val__koreaAccountInfo = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                // The token must go to EndSubItem in the same nesting order as StartSubItem was
                // called. Without it the length prefix would be left unset.
                ProtoWriter.EndSubItem(token_val__koreaAccountInfo, dest);
            }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Field 2 holds repeated GM_KoreaAccountInfo sub-messages. They are decoded with the
    /// GM_KoreaAccountInfo overload of Read into a list, and consecutive entries are taken in one
    /// pass through the inner loop.
    /// </summary>
    static PBMessage.GM_KoreaFriendRequest Read(PBMessage.GM_KoreaFriendRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaFriendRequest(), source);
                int val__roleid = source.ReadInt32();
                instance.roleid = val__roleid;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaFriendRequest(), source);
                // Starts from the instance's current list, so a message that has been merged
                // already adds to it. A new list is made when the property is null.
                List<PBMessage.GM_KoreaAccountInfo> val__koreaAccountInfo = instance.koreaAccountInfo;
                if(val__koreaAccountInfo == null) val__koreaAccountInfo = new List<PBMessage.GM_KoreaAccountInfo>();
                // Keeps the current field number so the loop below can keep reading only while the
                // next header carries this same number.
                int field_val__koreaAccountInfo = source.FieldNumber;
                // TryReadFieldHeader at the bottom of the loop reads the next header only if it
                // has the same field number. Otherwise it leaves that header for the outer loop,
                // so three elements in a row are read here in a single pass.
                do
                {
                    List<PBMessage.GM_KoreaAccountInfo> subject_val__koreaAccountInfo = val__koreaAccountInfo;
                    // Limits the reader to this element's length-delimited bytes, so
                    // ReadFieldHeader in the nested Read returns 0 at its end.
                    SubItemToken token_val__koreaAccountInfo = ProtoReader.StartSubItem(source);
                    PBMessage.GM_KoreaAccountInfo obj_val__koreaAccountInfo = Read((PBMessage.GM_KoreaAccountInfo)null, source);
                    // Moves the reader past the element and back to the parent message.
                    ProtoReader.EndSubItem(token_val__koreaAccountInfo, source);
                    subject_val__koreaAccountInfo.Add(obj_val__koreaAccountInfo);
                }
                while (source.TryReadFieldHeader(field_val__koreaAccountInfo));
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaFriendRequest(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_KoreaFriendRequest(), source);
        return instance;
    }
    /// <summary>
    /// Carries one result code as field 1, written even when it is zero.
    /// </summary>
    static void Write(PBMessage.GM_LadderClearCDTimeReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_LadderClearCDTimeReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderClearCDTimeReturn), instance.GetType());
        uint val__result = instance.result;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__result, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Only field 1 is known. Anything else goes into extension data, and a duplicate field 1
    /// replaces the earlier value.
    /// </summary>
    static PBMessage.GM_LadderClearCDTimeReturn Read(PBMessage.GM_LadderClearCDTimeReturn instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderClearCDTimeReturn(), source);
                uint val__result = source.ReadUInt32();
                instance.result = val__result;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderClearCDTimeReturn(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderClearCDTimeReturn(), source);
        return instance;
    }
    /// <summary>
    /// m_Count is written as field 1, and each LadderRankReward in m_Reward follows as its own
    /// field-2 sub-message. m_Count is sent as a separate field, and nothing here checks it against
    /// the number of list entries.
    /// </summary>
    static void Write(PBMessage.GM_LadderRankReward_Collect instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_LadderRankReward_Collect)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderRankReward_Collect), instance.GetType());
        uint val__m_Count = instance.m_Count;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__m_Count, dest);
        List<PBMessage.LadderRankReward> val__m_Reward = instance.m_Reward;
        if(val__m_Reward != null)
            foreach(PBMessage.LadderRankReward current in val__m_Reward)
            {
                // Each element gets its own header and length prefix. A list of three rewards
                // writes three 0x12 headers.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                SubItemToken token_val__m_Reward = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token_val__m_Reward, dest);
            }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Count and the repeated field 2, calling the LadderRankReward overload of Read for
    /// each length-delimited element.
    /// </summary>
    static PBMessage.GM_LadderRankReward_Collect Read(PBMessage.GM_LadderRankReward_Collect instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderRankReward_Collect(), source);
                uint val__m_Count = source.ReadUInt32();
                instance.m_Count = val__m_Count;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderRankReward_Collect(), source);
                List<PBMessage.LadderRankReward> val__m_Reward = instance.m_Reward;
                if(val__m_Reward == null) val__m_Reward = new List<PBMessage.LadderRankReward>();
                // The same field-number grouping as for koreaAccountInfo applies here. Rewards
                // that are adjacent in the stream are read in one inner loop.
                int field_val__m_Reward = source.FieldNumber;
                do
                {
                    List<PBMessage.LadderRankReward> subject_val__m_Reward = val__m_Reward;
                    SubItemToken token_val__m_Reward = ProtoReader.StartSubItem(source);
                    PBMessage.LadderRankReward obj_val__m_Reward = Read((PBMessage.LadderRankReward)null, source);
                    ProtoReader.EndSubItem(token_val__m_Reward, source);
                    subject_val__m_Reward.Add(obj_val__m_Reward);
                }
                while (source.TryReadFieldHeader(field_val__m_Reward));
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderRankReward_Collect(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderRankReward_Collect(), source);
        return instance;
    }
    /// <summary>
    /// Sends one rewardid as varint field 1, which is always written.
    /// </summary>
    static void Write(PBMessage.GM_LadderSorceBuy_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_LadderSorceBuy_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderSorceBuy_Request), instance.GetType());
        uint val__rewardid = instance.rewardid;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__rewardid, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes rewardid from field 1 and stores every other field number as extension data.
    /// </summary>
    static PBMessage.GM_LadderSorceBuy_Request Read(PBMessage.GM_LadderSorceBuy_Request instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Request(), source);
                uint val__rewardid = source.ReadUInt32();
                instance.rewardid = val__rewardid;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Request(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Request(), source);
        return instance;
    }
    /// <summary>
    /// The result code is always written as field 1, with the same layout as
    /// GM_LadderClearCDTimeReturn.
    /// </summary>
    static void Write(PBMessage.GM_LadderSorceBuy_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_LadderSorceBuy_Return)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderSorceBuy_Return), instance.GetType());
        uint val__result = instance.result;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__result, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Follows the same steps as the other single-field Read methods and returns a new instance
    /// even for empty input.
    /// </summary>
    static PBMessage.GM_LadderSorceBuy_Return Read(PBMessage.GM_LadderSorceBuy_Return instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Return(), source);
                uint val__result = source.ReadUInt32();
                instance.result = val__result;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Return(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceBuy_Return(), source);
        return instance;
    }
    /// <summary>
    /// Writes both rewardid and rewardflag unconditionally. This encoder is also what the Return
    /// message below uses for each of its nested entries.
    /// </summary>
    static void Write(PBMessage.GM_LadderSorceRewardInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(PBMessage.GM_LadderSorceRewardInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderSorceRewardInfo), instance.GetType());
        uint val__rewardid = instance.rewardid;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__rewardid, dest);
        uint val__rewardflag = instance.rewardflag;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__rewardflag, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Fields 1 and 2 are both read as unsigned varints. A missing field leaves the instance's
    /// earlier value unchanged.
    /// </summary>
    static PBMessage.GM_LadderSorceRewardInfo Read(PBMessage.GM_LadderSorceRewardInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceRewardInfo(), source);
                uint val__rewardid = source.ReadUInt32();
                instance.rewardid = val__rewardid;
                break;
            case 2:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceRewardInfo(), source);
                uint val__rewardflag = source.ReadUInt32();
                instance.rewardflag = val__rewardflag;
                break;
            default:
                if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceRewardInfo(), source);
                source.AppendExtensionData(instance);
                break;
            }
        if(instance == null) ProtoReader.NoteObject(instance = new PBMessage.GM_LadderSorceRewardInfo(), source);
        return instance;
    }
    /// <summary>
    /// Writes socre and m_Count as varint fields 1 and 2. m_RewardInfo then follows as repeated
    /// field 3, with each entry encoded by the GM_LadderSorceRewardInfo overload of Write.
    /// </summary>
    static void Write(PBMessage.GM_LadderSorceRewardInfo_Return instance, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check comes before any field is read from the instance, so a mismatched
        // subtype throws without writing any bytes.
        if(instance.GetType() != typeof(PBMessage.GM_LadderSorceRewardInfo_Return)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LadderSorceRewardInfo_Return), instance.GetType());
        uint val__socre = instance.socre;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__socre, dest);
        uint val__m_Count = instance.m_Count;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val__m_Count, dest);
        // A null list and an empty list both write no field-3 bytes.
        List<PBMessage.GM_LadderSorceRewardInfo> val__m_RewardInfo = instance.m_RewardInfo;
        if(val__m_RewardInfo != null)
            foreach(PBMessage.GM_LadderSorceRewardInfo current in val__m_RewardInfo)
            {
                // Field 3 as a length-delimited field gives the header byte (3<<3)|2 = 0x1A for
                // each entry.
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                SubItemToken token_val__m_RewardInfo = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token_val__m_RewardInfo, dest);
            }
        // Extension data comes after the list, so unknown fields always follow all known fields in
        // the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
