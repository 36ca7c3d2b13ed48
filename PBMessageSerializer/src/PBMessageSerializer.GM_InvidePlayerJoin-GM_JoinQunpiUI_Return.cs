public sealed partial class PBMessageSerializer
    : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a GM_InvidePlayerJoin from the reader's current message. Only field 1
    /// (repeated uint32 roleID) is recognised, and every other field number goes to extension data.
    /// A non-null value is filled in place, and a null value makes the method create the instance
    /// when it first needs one.
    /// </summary>
    private static PBMessage.GM_InvidePlayerJoin Read(
        PBMessage.GM_InvidePlayerJoin value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // runs once per field header and does not run into the next message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Any number other than 1 is unknown to this type. Its bytes are stored rather than
            // skipped, so a writer can emit them again through AppendExtensionData.
            if (num != 1)
            {
                // Creation waits until the first field so that a caller-supplied instance is kept.
                // NoteObject registers the new instance with the reader for reference tracking
                // before any of its content is read.
                if (value == null) { value = new PBMessage.GM_InvidePlayerJoin(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData((ProtoBuf.IExtensible)value);
                continue;
            }
            if (value == null) { value = new PBMessage.GM_InvidePlayerJoin(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            // Elements are appended to the list already held by roleID, so reading into an
            // existing object adds to its entries instead of replacing them.
            global::System.Collections.Generic.List<uint> members = value.roleID;
            if (members == null) members = new global::System.Collections.Generic.List<uint>();
            // A repeated scalar may arrive packed, as one length-delimited block of varints (wire
            // type String), or unpacked, as one varint per header, and both forms are accepted.
            // Example: roleID [3, 7] packed is header 0x0A, length 0x02, then 0x03 0x07.
            if (source.WireType == ProtoBuf.WireType.String)
            {
                // StartSubItem limits reading to the block's declared length, so HasSubValue turns
                // false exactly at the end of the packed bytes.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                {
                    members.Add(source.ReadUInt32());
                }
                // EndSubItem must receive the token from the matching StartSubItem. It closes the
                // packed block and restores the outer message's reading limit.
                ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
            }
            else
            {
                // The field number is kept so the do/while can take a run of consecutive unpacked
                // entries in one pass. TryReadFieldHeader advances only when the next header has
                // that same number, and otherwise leaves the header for the outer loop.
                int fieldNumber = source.FieldNumber;
                do
                {
                    members.Add(source.ReadUInt32());
                } while (source.TryReadFieldHeader(fieldNumber));
            }
        }
        // An empty input never creates an object inside the loop, so this line keeps the result
        // non-null: a zero-length message yields a freshly constructed instance.
        if (value == null) { value = new PBMessage.GM_InvidePlayerJoin(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes GM_InviteData as fields 1–6. Most fields are skipped at their default (0, null or
    /// empty string), so a reader must treat absent fields as defaults.
    /// </summary>
    private static void Write(PBMessage.GM_InviteData value, ProtoBuf.ProtoWriter dest)
    {
        // Only this exact type is accepted, and a derived runtime type throws, because the fixed
        // field list below would drop any data the subclass adds.
        if (value.GetType() != typeof(PBMessage.GM_InviteData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteData), value.GetType());
        int roleId = value.roleId;
        // A roleId of zero writes nothing, and on read the member keeps whatever the constructor
        // set. A negative roleId becomes a 10-byte varint, as protobuf encodes negative int32
        // values.
        if (roleId != 0)
        {
            // The header byte is (1 << 3) | 0 = 0x08, for field 1 with varint wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
        }
        string roleName;
        // Null and "" are both omitted, so after a round trip an empty name and a null name look
        // the same. Which one the reader ends up with depends on the constructor's default.
        if ((roleName = value.roleName) != null && roleName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(roleName, dest);
        }
        // The zero check covers gangGmid as a long, so 0L is omitted while any other value,
        // including negatives, is written as field 3.
        long gangGmid = value.gangGmid;
        if (gangGmid != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(gangGmid, dest);
        }
        string gangName;
        if ((gangName = value.gangName) != null && gangName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(gangName, dest);
        }
        int operId = value.operId;
        // Unlike the other numeric fields, operId has no zero check, so field 5 (header 0x28) is
        // present even when its value is 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(operId, dest);
        string operName;
        if ((operName = value.operName) != null && operName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(operName, dest);
        }
        // Unknown fields captured when this object was read are written after the known ones, so
        // passing a message through keeps fields this code does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Mirrors the Write above: each known field number assigns one member. When a field number
    /// repeats, the later value overwrites the earlier one, so the last occurrence wins.
    /// </summary>
    private static PBMessage.GM_InviteData Read(
        PBMessage.GM_InviteData value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Shared by the three string cases. A null from ReadString is never assigned, so the
            // member keeps its previous value.
            string str;
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        int roleId = source.ReadInt32();
                        value.roleId = roleId;
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        str = source.ReadString();
                        if (str != null)
                        {
                            value.roleName = str;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        long gangGmid = source.ReadInt64();
                        value.gangGmid = gangGmid;
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        str = source.ReadString();
                        if (str != null)
                        {
                            value.gangName = str;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        int operId = source.ReadInt32();
                        value.operId = operId;
                        continue;
                    }
                case 6:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        str = source.ReadString();
                        if (str != null)
                        {
                            value.operName = str;
                        }
                        continue;
                    }
            }
            // Reached only when the switch had no matching case, because every matching case ends
            // in continue. This is the unknown-field path.
            if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // Keeps the result non-null when no field was read at all, for example on zero-length
        // input.
        if (value == null) { value = new PBMessage.GM_InviteData(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes roleid as field 1 every time, then each entry of userKey as its own field 2 item. A
    /// null list and an empty list produce the same bytes.
    /// </summary>
    private static void Write(PBMessage.GM_InviteFriendInform value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteFriendInform))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteFriendInform), value.GetType());
        int roleid = value.roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(roleid, dest);
        global::System.Collections.Generic.List<string> userKeys = value.userKey;
        if (userKeys != null)
        {
            // Strings cannot be packed, so each element carries its own header 0x12. For example,
            // ["a","b"] becomes 12 01 61 12 01 62, and list order is kept on the wire.
            foreach (string userKey in userKeys)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(userKey, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Field 1 sets roleid. Field 2 entries are appended one string at a time to the list userKey
    /// already holds, and other numbers go to extension data.
    /// </summary>
    private static PBMessage.GM_InviteFriendInform Read(
        PBMessage.GM_InviteFriendInform value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteFriendInform(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.roleid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteFriendInform(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        global::System.Collections.Generic.List<string> userKeys = value.userKey;
                        if (userKeys == null) userKeys = new global::System.Collections.Generic.List<string>();
                        // Consecutive field 2 items are drained in one do/while. Field 2 items
                        // separated by other fields come back through the outer loop and reach
                        // this case again.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            userKeys.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_InviteFriendInform(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteFriendInform(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Uses the same layout as the GM_InviteFriendInform writer: roleid always as field 1, then one
    /// field 2 string per userKey entry.
    /// </summary>
    private static void Write(PBMessage.GM_InviteFriendListReturn value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteFriendListReturn))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteFriendListReturn), value.GetType());
        int roleid = value.roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(roleid, dest);
        global::System.Collections.Generic.List<string> userKeys = value.userKey;
        if (userKeys != null)
        {
            foreach (string userKey in userKeys)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(userKey, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Reads the same two fields as the GM_InviteFriendInform reader. Any other number is kept as
    /// extension data.
    /// </summary>
    private static PBMessage.GM_InviteFriendListReturn Read(
        PBMessage.GM_InviteFriendListReturn value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteFriendListReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.roleid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteFriendListReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        global::System.Collections.Generic.List<string> userKeys = value.userKey;
                        if (userKeys == null) userKeys = new global::System.Collections.Generic.List<string>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            userKeys.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_InviteFriendListReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteFriendListReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// The single member m_cost is written as field 1 every time, so even a cost of 0 takes two
    /// bytes (08 00).
    /// </summary>
    private static void Write(PBMessage.GM_InviteNpcCostReturn value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteNpcCostReturn))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteNpcCostReturn), value.GetType());
        int cost = value.m_cost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(cost, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Reads m_cost from field 1. If field 1 appears several times, the last value is kept.
    /// </summary>
    private static PBMessage.GM_InviteNpcCostReturn Read(
        PBMessage.GM_InviteNpcCostReturn value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Field 1 is the only known number, so an if replaces the switch used in the larger
            // readers. The fall-through below handles every other number.
            if (num == 1)
            {
                if (value == null) { value = new PBMessage.GM_InviteNpcCostReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.m_cost = source.ReadInt32();
                continue;
            }
            if (value == null) { value = new PBMessage.GM_InviteNpcCostReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteNpcCostReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// m_result is written without a zero check, so a 0 result is still on the wire as 08 00.
    /// </summary>
    private static void Write(PBMessage.GM_InviteNPCReturn value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteNPCReturn))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteNPCReturn), value.GetType());
        int result = value.m_result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Reads m_result from field 1 and stores any other field as extension data. A missing field 1
    /// leaves the constructor's value.
    /// </summary>
    private static PBMessage.GM_InviteNPCReturn Read(
        PBMessage.GM_InviteNPCReturn value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (value == null) { value = new PBMessage.GM_InviteNPCReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                value.m_result = source.ReadInt32();
                continue;
            }
            if (value == null) { value = new PBMessage.GM_InviteNPCReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteNPCReturn(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes all four int32 members as fields 1–4 with no default check, so each GM_InviteReward
    /// takes at least eight bytes. The GM_InviteRewardCollect writer also calls this method for
    /// each element.
    /// </summary>
    private static void Write(PBMessage.GM_InviteReward value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteReward))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteReward), value.GetType());
        int number = value.number;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        int objectId = value.objectid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(objectId, dest);
        int count = value.num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        int inviteNum = value.invitenum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(inviteNum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// The GM_InviteRewardCollect reader also calls this inside a sub-item. There ReadFieldHeader
    /// returns 0 at the sub-item's end rather than at the end of the stream.
    /// </summary>
    private static PBMessage.GM_InviteReward Read(
        PBMessage.GM_InviteReward value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.number = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.objectid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.num = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.invitenum = source.ReadInt32();
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteReward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes each inviteReward entry as a length-delimited nested message under field 1. A null
    /// list writes no field 1 at all.
    /// </summary>
    private static void Write(PBMessage.GM_InviteRewardCollect value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_InviteRewardCollect))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteRewardCollect), value.GetType());
        global::System.Collections.Generic.List<PBMessage.GM_InviteReward> rewards = value.inviteReward;
        if (rewards != null)
        {
            foreach (PBMessage.GM_InviteReward reward in rewards)
            {
                // Wire type String marks field 1 as length-delimited, giving the header byte (1 <<
                // 3) | 2 = 0x0A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem together produce the nested message's length prefix
                // around the inner Write. They must stay in this order and share the same token.
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
                // Overload resolution on the static type GM_InviteReward picks the writer for that
                // message.
                Write(reward, dest);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Each field 1 item is parsed as a nested GM_InviteReward and appended to the list
    /// inviteReward already holds.
    /// </summary>
    private static PBMessage.GM_InviteRewardCollect Read(
        PBMessage.GM_InviteRewardCollect value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (value == null) { value = new PBMessage.GM_InviteRewardCollect(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                global::System.Collections.Generic.List<PBMessage.GM_InviteReward> rewards = value.inviteReward;
                if (rewards == null) rewards = new global::System.Collections.Generic.List<PBMessage.GM_InviteReward>();
                // Consecutive field 1 items are read in one pass. Field 1 items separated by other
                // fields come back through the outer loop.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // Narrows the reader to the nested message's length, so the inner Read stops
                    // at that message's end.
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The null cast selects the GM_InviteReward overload and makes the inner Read
                    // create a new element every time, so entries never merge into one another.
                    PBMessage.GM_InviteReward reward = Read((PBMessage.GM_InviteReward)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    // The element is added only after EndSubItem has closed its sub-item and the
                    // outer limit is back in place.
                    rewards.Add(reward);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (value == null) { value = new PBMessage.GM_InviteRewardCollect(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_InviteRewardCollect(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes activeID every time, hadnew and hadAchieve only when they are non-zero, then each
    /// logStr entry as a separate field 4 string.
    /// </summary>
    private static void Write(PBMessage.GM_JJDetail value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_JJDetail))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JJDetail), value.GetType());
        int activeId = value.activeID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(activeId, dest);
        int hadNew = value.hadnew;
        // A value of 0 is skipped, so the reader sees no field 2 and keeps the constructor's
        // value.
        if (hadNew != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(hadNew, dest);
        }
        int hadAchieve = value.hadAchieve;
        if (hadAchieve != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(hadAchieve, dest);
        }
        global::System.Collections.Generic.List<string> logLines = value.logStr;
        if (logLines != null)
        {
            foreach (string logLine in logLines)
            {
                // Each line gets its own header 0x22, since (4 << 3) | 2 = 34, and lines keep
                // their list order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(logLine, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Field 4 lines are appended in wire order. Fields 1–3 overwrite their members, and any other
    /// number is kept as extension data.
    /// </summary>
    private static PBMessage.GM_JJDetail Read(
        PBMessage.GM_JJDetail value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.activeID = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.hadnew = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.hadAchieve = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        global::System.Collections.Generic.List<string> logLines = value.logStr;
                        if (logLines == null) logLines = new global::System.Collections.Generic.List<string>();
                        // Consecutive field 4 entries are read together, and later ones separated
                        // by other fields reach this case again through the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            logLines.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_JJDetail(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes both uint32 members every time as varints. Any uint32 value, up to 4294967295, takes
    /// at most five bytes.
    /// </summary>
    private static void Write(PBMessage.GM_JoinQunpi_Return value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_JoinQunpi_Return))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinQunpi_Return), value.GetType());
        // WriteUInt32 encodes the unsigned value directly, so values near uint.MaxValue stay at
        // five bytes rather than the 10 bytes a negative int32 takes.
        uint result = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(result, dest);
        uint lastTime = value.lasttime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(lastTime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Reads result (field 1) and lasttime (field 2) as unsigned varints. Other numbers are kept as
    /// extension data.
    /// </summary>
    private static PBMessage.GM_JoinQunpi_Return Read(
        PBMessage.GM_JoinQunpi_Return value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpi_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.result = source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpi_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.lasttime = source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_JoinQunpi_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        if (value == null) { value = new PBMessage.GM_JoinQunpi_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes four uint32 members as fields 1–4, each present even when zero. For example, all
    /// zeros give 08 00 10 00 18 00 20 00.
    /// </summary>
    private static void Write(PBMessage.GM_JoinQunpiUI_Return value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_JoinQunpiUI_Return))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinQunpiUI_Return), value.GetType());
        uint firstLv = value.firstlv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(firstLv, dest);
        uint lastLv = value.lastlv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(lastLv, dest);
        uint lastTime = value.lasttime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(lastTime, dest);
        uint totalTime = value.totaltime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(totalTime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
    }
    /// <summary>
    /// Reader for the four fields above. When a number repeats, the last value wins, and numbers
    /// outside 1–4 are stored as extension data.
    /// </summary>
    private static PBMessage.GM_JoinQunpiUI_Return Read(
        PBMessage.GM_JoinQunpiUI_Return value,
        ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.firstlv = source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.lastlv = source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.lasttime = source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                        value.totaltime = source.ReadUInt32();
                        continue;
                    }
            }
            if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // Keeps the result non-null when the message body was empty.
        if (value == null) { value = new PBMessage.GM_JoinQunpiUI_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
}
