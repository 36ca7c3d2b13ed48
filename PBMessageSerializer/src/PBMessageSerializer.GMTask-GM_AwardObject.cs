/// <summary>
/// The Write/Read pairs that no other part of the serializer holds, for the known types whose
/// dispatch in Serialize and Deserialize calls them. Each follows its message class: required
/// fields are always written, optional ones only when not at their default, repeated fields
/// one header per element (a packed run is also read).
/// </summary>
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a GMTask field by field in ascending number, so the byte order is fixed whatever
    /// order a reader met the fields in. These go out on every call, even at zero: the uints at 1,
    /// 2, 4, 5, 11, 13–15, 17, 18, 24–27 and 29, the long at 3, the bool at 21 and the ints at
    /// 33–35. Strings, lists and fields 30–32 go out only when set. instance must not be null,
    /// because its GetType call runs first and would throw.
    /// </summary>
    private static void Write(PBMessage.GMTask instance, ProtoBuf.ProtoWriter dest)
    {
        // Throws for any subclass of GMTask before a single byte reaches dest. This writer knows
        // only GMTask's own fields, so a derived object's extra members would otherwise be lost
        // without notice. Every Write below opens with the same exact-type check for its own type.
        if (instance.GetType() != typeof(PBMessage.GMTask)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTask), instance.GetType());
        // A field is a header followed by its value; the header is the field number shifted left
        // three bits and ORed with the wire type. Field 1 as Variant is the single byte 08, so an
        // m_PlayerID of 300 is written as 08 AC 02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_PlayerID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_TaskID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        // m_GMID is a 64-bit signed varint with no zigzag mapping: 1 takes one byte, 2^35 takes
        // six, and any negative value takes the full ten.
        ProtoBuf.ProtoWriter.WriteInt64(instance.m_GMID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_State, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_TaskArticle, dest);
        // A null string is skipped. An empty string still goes out as its header and a zero length
        // (32 00 for field 6), so it reads back as an empty string.
        if (instance.m_Name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_Name, dest);
        }
        if (instance.m_Describle != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_Describle, dest);
        }
        if (instance.m_TaskGoal != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_TaskGoal, dest);
        }
        if (instance.m_AcceptTaskDescribe != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_AcceptTaskDescribe, dest);
        }
        if (instance.m_TaskDescribe != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_TaskDescribe, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Kind, dest);
        // Of all the strings here, only m_drama is tested with IsNullOrEmpty. An empty value
        // therefore writes no bytes at all, and a reader leaves the field at whatever a new GMTask
        // holds, which need not be an empty string.
        if (!string.IsNullOrEmpty(instance.m_drama))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_drama, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Show, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_LVNeed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_TimeLimitStart, dest);
        // Numbers step from 15 to 17 here and later from 18 to 21, so 16, 19 and 20 are neither
        // written nor matched in Read, where they would fall into extension data. From 16 upward a
        // header needs two bytes: field 17 as Variant is 88 01, while field 15 was the single byte
        // 78.
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Money, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_EXP, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
        // A bool is a one-byte varint, 01 for true and 00 for false, written after the two-byte
        // header A8 01 on every call.
        ProtoBuf.ProtoWriter.WriteBoolean(instance.m_Choice, dest);
        // A null list and an empty list both produce nothing, so after a round trip the reader
        // cannot tell which one was sent.
        if (instance.m_Condition != null)
        {
            // Null elements are not filtered out. One would reach Write(GMTaskCondition), whose
            // GetType call throws, so the list may hold only real objects.
            foreach (PBMessage.GMTaskCondition item in instance.m_Condition)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited block, and EndSubItem closes the block its
                // token belongs to; each pair must wrap exactly one nested Write. A condition
                // whose four values are all 1 has the body 08 01 10 01 18 01 20 01, so the whole
                // field is B2 01 08 followed by those eight bytes.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if (instance.m_FinishObject != null)
        {
            foreach (PBMessage.GMTaskFinishObject item in instance.m_FinishObject)
            {
                // Field 23 uses the same framing: a finish object with m_ObjectTypeID 1 and
                // m_ObjectRepeat 2 becomes BA 01 04 08 01 10 02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_AcceptNPC, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_CommitNPC, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_TaskSceneID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Category, dest);
        if (instance.m_Describle2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_Describle2, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_QP, dest);
        // Fields 30 to 32 treat zero as absent: an m_HurtLimit of 0 writes nothing, while 5 writes
        // F0 01 05. Read never assigns an absent field, so a zero sent this way comes back as
        // whatever a new GMTask holds.
        if (instance.m_HurtLimit != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.m_HurtLimit, dest);
        }
        if (instance.m_ComboTimeLimit != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.m_ComboTimeLimit, dest);
        }
        if (instance.m_BeAttackLimit != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.m_BeAttackLimit, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
        // The guide fields are signed varints without zigzag: an m_guideid of 2 costs one value
        // byte and -1 costs ten. The header for field 33 is the two bytes 88 02.
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_guideid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_guidetype, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_guidelevel, dest);
        // Writes back any unknown fields that Read stored on this instance, after all the known
        // ones. Their bytes survive a read-then-write cycle, but their original position in the
        // message does not.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Fills a GMTask from the current message or sub-message, accepting fields in any order. A
    /// repeated scalar field overwrites the earlier value, and list fields append. A non-null
    /// instance is merged into, not cleared: fields absent from the input keep their current values
    /// and lists keep their current items. Passing null gives a fresh object.
    /// </summary>
    private static PBMessage.GMTask Read(PBMessage.GMTask instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the input, or at the end of the enclosing
        // block when this Read runs between StartSubItem and EndSubItem. That zero ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The object is created only when the first field arrives. A caller's instance is kept
            // as it is, and only objects made here are registered with NoteObject.
            if (instance == null)
            {
                instance = new PBMessage.GMTask();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Each case number must match the number Write uses for the same member. A number with
            // no case, such as 16, goes to default.
            switch (fieldNumber)
            {
                case 1:
                    instance.m_PlayerID = source.ReadUInt32();
                    break;
                case 2:
                    instance.m_TaskID = source.ReadUInt32();
                    break;
                case 3:
                    instance.m_GMID = source.ReadInt64();
                    break;
                case 4:
                    instance.m_State = source.ReadUInt32();
                    break;
                case 5:
                    instance.m_TaskArticle = source.ReadUInt32();
                    break;
                case 6:
                    instance.m_Name = source.ReadString();
                    break;
                case 7:
                    instance.m_Describle = source.ReadString();
                    break;
                case 8:
                    instance.m_TaskGoal = source.ReadString();
                    break;
                case 9:
                    instance.m_AcceptTaskDescribe = source.ReadString();
                    break;
                case 10:
                    instance.m_TaskDescribe = source.ReadString();
                    break;
                case 11:
                    instance.m_Kind = source.ReadUInt32();
                    break;
                case 12:
                    instance.m_drama = source.ReadString();
                    break;
                case 13:
                    instance.m_Show = source.ReadUInt32();
                    break;
                case 14:
                    instance.m_LVNeed = source.ReadUInt32();
                    break;
                case 15:
                    instance.m_TimeLimitStart = source.ReadUInt32();
                    break;
                case 17:
                    instance.m_Money = source.ReadUInt32();
                    break;
                case 18:
                    instance.m_EXP = source.ReadUInt32();
                    break;
                case 21:
                    instance.m_Choice = source.ReadBoolean();
                    break;
                // Reads a whole run of field-22 elements at once. TryReadFieldHeader consumes the
                // next header only when it carries the same number; otherwise it leaves it for the
                // outer loop, and a later, separate run of 22 comes back here and keeps appending.
                // Add is called directly, so m_Condition must already be a non-null list on the
                // instance.
                case 22:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            // The token bounds the nested Read, so its header loop stops at the
                            // end of this element's block instead of running on into the parent's
                            // fields.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Casting null picks the GMTaskCondition overload and makes each
                            // element a new object.
                            instance.m_Condition.Add(Read((PBMessage.GMTaskCondition)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                // Field 23 follows the same run-reading pattern into m_FinishObject, which must
                // likewise exist before any element is added.
                case 23:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_FinishObject.Add(Read((PBMessage.GMTaskFinishObject)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                case 24:
                    instance.m_AcceptNPC = source.ReadUInt32();
                    break;
                case 25:
                    instance.m_CommitNPC = source.ReadUInt32();
                    break;
                case 26:
                    instance.m_TaskSceneID = source.ReadUInt32();
                    break;
                case 27:
                    instance.m_Category = source.ReadUInt32();
                    break;
                case 28:
                    instance.m_Describle2 = source.ReadString();
                    break;
                case 29:
                    instance.m_QP = source.ReadUInt32();
                    break;
                case 30:
                    instance.m_HurtLimit = source.ReadUInt32();
                    break;
                case 31:
                    instance.m_ComboTimeLimit = source.ReadUInt32();
                    break;
                case 32:
                    instance.m_BeAttackLimit = source.ReadUInt32();
                    break;
                case 33:
                    instance.m_guideid = source.ReadInt32();
                    break;
                case 34:
                    instance.m_guidetype = source.ReadInt32();
                    break;
                case 35:
                    instance.m_guidelevel = source.ReadInt32();
                    break;
                // Any number without a case is kept in the instance's extension store, and Write's
                // AppendExtensionData later emits it again.
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A null instance reaches this point only when no field was read at all, as with a
        // zero-length sub-message. The caller still gets a fresh GMTask, never null.
        if (instance == null)
        {
            instance = new PBMessage.GMTask();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_Count as field 1 on every call, then each GMTask in m_Tasks as a field-2 block
    /// through the GMTask writer, so each task's condition and finish-object lists nest one level
    /// deeper. m_Count is written exactly as stored; nothing here derives it from the list length.
    /// </summary>
    private static void Write(PBMessage.GMTaskCollect instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GMTaskCollect)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTaskCollect), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Count, dest);
        if (instance.m_Tasks != null)
        {
            foreach (PBMessage.GMTask item in instance.m_Tasks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Count from the wire and appends each field-2 block to m_Tasks, which must already be
    /// a list. Each task is built by Read(GMTask) from null, so a new GMTask's own lists must
    /// already exist right after construction for their Add calls to work.
    /// </summary>
    private static PBMessage.GMTaskCollect Read(PBMessage.GMTaskCollect instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GMTaskCollect();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Count = source.ReadUInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_Tasks.Add(Read((PBMessage.GMTask)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GMTaskCollect();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the four uint values of a condition as fields 1 to 4 on every call. Even an all-zero
    /// condition costs eight bytes: 08 00 10 00 18 00 20 00.
    /// </summary>
    private static void Write(PBMessage.GMTaskCondition instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GMTaskCondition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTaskCondition), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_ID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_Type, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_FinishNum, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_NeedNum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the four condition values. It is called with null for each GMTask field-22 element and
    /// stops at that element's block end; any value missing from the block keeps what a new
    /// GMTaskCondition holds.
    /// </summary>
    private static PBMessage.GMTaskCondition Read(PBMessage.GMTaskCondition instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GMTaskCondition();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_ID = source.ReadUInt32();
                    break;
                case 2:
                    instance.m_Type = source.ReadUInt32();
                    break;
                case 3:
                    instance.m_FinishNum = source.ReadUInt32();
                    break;
                case 4:
                    instance.m_NeedNum = source.ReadUInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GMTaskCondition();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_ObjectTypeID and m_ObjectRepeat as uint varints in fields 1 and 2 on every call.
    /// Values up to 127 take one byte, and 128 takes two (80 01).
    /// </summary>
    private static void Write(PBMessage.GMTaskFinishObject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GMTaskFinishObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTaskFinishObject), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_ObjectTypeID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.m_ObjectRepeat, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two finish-object values. If a block repeats a number, the last value wins,
    /// because each case simply assigns.
    /// </summary>
    private static PBMessage.GMTaskFinishObject Read(PBMessage.GMTaskFinishObject instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GMTaskFinishObject();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_ObjectTypeID = source.ReadUInt32();
                    break;
                case 2:
                    instance.m_ObjectRepeat = source.ReadUInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GMTaskFinishObject();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes connect as field 1 on every call, and data as a field-2 block only when it is
    /// non-null. The nested Write overload is chosen at compile time from data's declared type, so
    /// that type's writer decides what the block contains.
    /// </summary>
    private static void Write(PBMessage.GMTool_GM_Shop instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GMTool_GM_Shop)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_GM_Shop), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.connect, dest);
        if (instance.data != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.data, dest);
            Write(instance.data, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Result and m_Inspire as signed varints from fields 1 and 2. A ten-byte value holding
    /// a negative number, such as the encoding of -1, comes back as that negative int.
    /// </summary>
    private static PBMessage.GM_CampWarInspireReturn_GM Read(PBMessage.GM_CampWarInspireReturn_GM instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CampWarInspireReturn_GM();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Result = source.ReadInt32();
                    break;
                case 2:
                    instance.m_Inspire = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CampWarInspireReturn_GM();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_LeftIntegrate and m_RightIntegrste as fields 1 and 2 on every call. Because int32
    /// is written without zigzag, a value of -5 costs ten bytes, while 5 costs one.
    /// </summary>
    private static void Write(PBMessage.GM_CampWarInteGrate_GM instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CampWarInteGrate_GM)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CampWarInteGrate_GM), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_LeftIntegrate, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_RightIntegrste, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two values by field number, so a message that sends field 2 before field 1 is read
    /// the same way.
    /// </summary>
    private static PBMessage.GM_CampWarInteGrate_GM Read(PBMessage.GM_CampWarInteGrate_GM instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CampWarInteGrate_GM();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_LeftIntegrate = source.ReadInt32();
                    break;
                case 2:
                    instance.m_RightIntegrste = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CampWarInteGrate_GM();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes no fields of its own. The body is only the extension data an earlier Read kept on
    /// this instance, so with nothing stored the output is empty.
    /// </summary>
    private static void Write(PBMessage.GM_Cancel_Recover_DeleteRole_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Cancel_Recover_DeleteRole_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Cancel_Recover_DeleteRole_Request), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// With no known fields, every header falls to default and is stored as extension data. A
    /// zero-length body skips the loop, and the block after it still returns a new object.
    /// </summary>
    private static PBMessage.GM_Cancel_Recover_DeleteRole_Request Read(PBMessage.GM_Cancel_Recover_DeleteRole_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Cancel_Recover_DeleteRole_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Cancel_Recover_DeleteRole_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Follows the same pattern as the request above: only stored extension data is written, so a
    /// round trip returns the unknown bytes unchanged.
    /// </summary>
    private static void Write(PBMessage.GM_Cancel_Recover_DeleteRole_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Cancel_Recover_DeleteRole_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Cancel_Recover_DeleteRole_Return), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// The switch has only a default branch, so every field read here is kept without being
    /// interpreted, and the result is never null.
    /// </summary>
    private static PBMessage.GM_Cancel_Recover_DeleteRole_Return Read(PBMessage.GM_Cancel_Recover_DeleteRole_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Cancel_Recover_DeleteRole_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Cancel_Recover_DeleteRole_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes cardNumber, typeid and num as signed varints in fields 1 to 3 on every call. All
    /// three at zero still give six bytes: 08 00 10 00 18 00.
    /// </summary>
    private static void Write(PBMessage.GM_CardInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CardInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CardInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.cardNumber, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.typeid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.num, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three card values in any order. When field 3 is missing, num keeps the value the
    /// object already had, which for a passed-in instance is its old value.
    /// </summary>
    private static PBMessage.GM_CardInfo Read(PBMessage.GM_CardInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CardInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.cardNumber = source.ReadInt32();
                    break;
                case 2:
                    instance.typeid = source.ReadInt32();
                    break;
                case 3:
                    instance.num = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CardInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes phoneNum as field 1 only when it is non-null. An empty string still goes out as 0A 00
    /// while null produces no bytes, so a reader can tell the two apart.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_GetCode_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_GetCode_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_GetCode_Request), instance.GetType());
        if (instance.phoneNum != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.phoneNum, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// ReadString takes the length prefix and decodes that many bytes as UTF-8. When field 1 is
    /// missing, phoneNum is never assigned.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_GetCode_Request Read(PBMessage.GM_CellphoneGift_GetCode_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_GetCode_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.phoneNum = source.ReadString();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_GetCode_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1 on every call: 0 gives 08 00 and 1 gives 08 01.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_GetCode_Response instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_GetCode_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_GetCode_Response), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result from field 1. Any other number goes to extension data and comes back out on the
    /// next Write.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_GetCode_Response Read(PBMessage.GM_CellphoneGift_GetCode_Response instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_GetCode_Response();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_GetCode_Response();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes objID and objNum as fields 1 and 2 on every call. This body is what each element of
    /// GM_CellphoneGift_Open_Resopnse's items list carries.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_GiftItem instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_GiftItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_GiftItem), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.objID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.objNum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads one gift item. The caller passes null for each list element and wraps the call in a
    /// sub-item, so the loop ends at that element's own block boundary.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_GiftItem Read(PBMessage.GM_CellphoneGift_GiftItem instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_GiftItem();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.objID = source.ReadInt32();
                    break;
                case 2:
                    instance.objNum = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_GiftItem();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result on every call, strTips1 and strTips2 only when non-null, then one field-4
    /// block per element of items. Two items with objID 1 and objNum 2 add 22 04 08 01 10 02 twice,
    /// after the strings.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_Open_Resopnse instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_Open_Resopnse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_Open_Resopnse), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        if (instance.strTips1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.strTips1, dest);
        }
        if (instance.strTips2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.strTips2, dest);
        }
        if (instance.items != null)
        {
            foreach (PBMessage.GM_CellphoneGift_GiftItem item in instance.items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the response. items must already be a list, because field-4 blocks are appended
    /// without a check. Runs of field 4 broken up by other fields all land in items, in wire order.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_Open_Resopnse Read(PBMessage.GM_CellphoneGift_Open_Resopnse instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_Open_Resopnse();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.strTips1 = source.ReadString();
                    break;
                case 3:
                    instance.strTips2 = source.ReadString();
                    break;
                case 4:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.items.Add(Read((PBMessage.GM_CellphoneGift_GiftItem)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_Open_Resopnse();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes verifCode as a field-1 string only when non-null; an empty code is still sent, as 0A
    /// 00.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_VerificationCode_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_VerificationCode_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_VerificationCode_Request), instance.GetType());
        if (instance.verifCode != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.verifCode, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads verifCode as a length-prefixed UTF-8 string; other numbers become extension data.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_VerificationCode_Request Read(PBMessage.GM_CellphoneGift_VerificationCode_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_VerificationCode_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.verifCode = source.ReadString();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_VerificationCode_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes verifResult as field 1 on every call, so a result of 0 is still sent as 08 00.
    /// </summary>
    private static void Write(PBMessage.GM_CellphoneGift_VerificationCode_Response instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_CellphoneGift_VerificationCode_Response)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CellphoneGift_VerificationCode_Response), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.verifResult, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads verifResult. A message without field 1 leaves it at the object's earlier value, or at
    /// a new object's value when none was passed.
    /// </summary>
    private static PBMessage.GM_CellphoneGift_VerificationCode_Response Read(PBMessage.GM_CellphoneGift_VerificationCode_Response instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_CellphoneGift_VerificationCode_Response();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.verifResult = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_CellphoneGift_VerificationCode_Response();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Reads blesstype and debrisnum from fields 1 and 2. Gm_DebrisExchList uses it as the element
    /// reader for its items list, starting each element from null.
    /// </summary>
    private static PBMessage.GM_DebrisExchItem Read(PBMessage.GM_DebrisExchItem instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_DebrisExchItem();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.blesstype = source.ReadInt32();
                    break;
                case 2:
                    instance.debrisnum = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_DebrisExchItem();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes deleteid as field 1 on every call: 7 becomes 08 07, while -7 becomes the header plus
    /// ten bytes.
    /// </summary>
    private static void Write(PBMessage.GM_DeleteId instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_DeleteId)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DeleteId), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.deleteid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads deleteid. If field 1 appears twice, the second value replaces the first.
    /// </summary>
    private static PBMessage.GM_DeleteId Read(PBMessage.GM_DeleteId instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_DeleteId();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.deleteid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_DeleteId();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes grid as field 1 and packid as field 2, in that order, on every call.
    /// </summary>
    private static void Write(PBMessage.GM_DesealEquip instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_DesealEquip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DesealEquip), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.grid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.packid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads grid and packid in whatever order they arrive; a missing one keeps its prior value.
    /// </summary>
    private static PBMessage.GM_DesealEquip Read(PBMessage.GM_DesealEquip instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_DesealEquip();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.grid = source.ReadInt32();
                    break;
                case 2:
                    instance.packid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_DesealEquip();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as a field-1 signed varint on every call, including zero.
    /// </summary>
    private static void Write(PBMessage.GM_DesealEquipReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_DesealEquipReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DesealEquipReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result. An empty body gives a new object with result as the constructor left it.
    /// </summary>
    private static PBMessage.GM_DesealEquipReturn Read(PBMessage.GM_DesealEquipReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_DesealEquipReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_DesealEquipReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes activeID on every call, detail_str only when neither null nor empty, and each
    /// GM_Simple in giftbaglist as a field-3 block. An empty detail_str writes nothing, so it reads
    /// back as a new object's value rather than as an empty string.
    /// </summary>
    private static void Write(PBMessage.GM_Detail instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Detail)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Detail), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.activeID, dest);
        if (!string.IsNullOrEmpty(instance.detail_str))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.detail_str, dest);
        }
        if (instance.giftbaglist != null)
        {
            foreach (PBMessage.GM_Simple item in instance.giftbaglist)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads activeID and detail_str and appends each field-3 block to giftbaglist, which must
    /// already be a list. Every element is built fresh from null by the GM_Simple reader.
    /// </summary>
    private static PBMessage.GM_Detail Read(PBMessage.GM_Detail instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Detail();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.activeID = source.ReadInt32();
                    break;
                case 2:
                    instance.detail_str = source.ReadString();
                    break;
                case 3:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.giftbaglist.Add(Read((PBMessage.GM_Simple)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Detail();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fbid as an unsigned varint and residuetimes and unlockstate as signed ones, in fields
    /// 1 to 3, on every call. An fbid of 300 takes two bytes (AC 02); a residuetimes of -1 takes
    /// ten.
    /// </summary>
    private static void Write(PBMessage.GM_Devil instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Devil)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Devil), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.fbid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.residuetimes, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.unlockstate, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fbid with ReadUInt32 and the other two with ReadInt32, matching the writer's types
    /// field by field.
    /// </summary>
    private static PBMessage.GM_Devil Read(PBMessage.GM_Devil instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Devil();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.fbid = source.ReadUInt32();
                    break;
                case 2:
                    instance.residuetimes = source.ReadInt32();
                    break;
                case 3:
                    instance.unlockstate = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Devil();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes no fields of its own, only the extension data an earlier Read captured; with nothing
    /// stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_DigTreasure instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_DigTreasure)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DigTreasure), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Every field is unknown here and is kept as extension data for a later Write.
    /// </summary>
    private static PBMessage.GM_DigTreasure Read(PBMessage.GM_DigTreasure instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_DigTreasure();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_DigTreasure();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Names no fields to write, so whatever extension data the instance holds is its whole body.
    /// </summary>
    private static void Write(PBMessage.GM_Dig_Item instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Dig_Item)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Dig_Item), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Stores every incoming field as extension data. A zero-length item still yields an object
    /// through the block after the loop.
    /// </summary>
    private static PBMessage.GM_Dig_Item Read(PBMessage.GM_Dig_Item instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Dig_Item();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Dig_Item();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Emits only the extension data stored on the instance; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_Digtreasure_recall instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Digtreasure_recall)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Digtreasure_recall), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// All fields go to the default branch and are kept so the writer above can emit them again.
    /// </summary>
    private static PBMessage.GM_Digtreasure_recall Read(PBMessage.GM_Digtreasure_recall instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Digtreasure_recall();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Digtreasure_recall();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes back only extension data, so reading and then writing keeps the bytes of fields this
    /// code does not name.
    /// </summary>
    private static void Write(PBMessage.GM_Digtreasure_recall_return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Digtreasure_recall_return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Digtreasure_recall_return), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Collects every field as extension data and returns the filled or newly made object, never
    /// null.
    /// </summary>
    private static PBMessage.GM_Digtreasure_recall_return Read(PBMessage.GM_Digtreasure_recall_return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Digtreasure_recall_return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Digtreasure_recall_return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Reads result, the 64-bit gmid, a list of GM_EquipTicketConsume blocks into tickets, grade,
    /// and iteminfo as one nested message. tickets must already be a list. iteminfo may be null,
    /// since the nested Read then creates it.
    /// </summary>
    private static PBMessage.GM_EquipUpgradeReturn Read(PBMessage.GM_EquipUpgradeReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_EquipUpgradeReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.gmid = source.ReadInt64();
                    break;
                case 3:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.tickets.Add(Read((PBMessage.GM_EquipTicketConsume)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                case 4:
                    instance.grade = source.ReadInt32();
                    break;
                // A single nested field is merged: Read receives the current iteminfo. When field
                // 5 appears twice, the second block updates the object built from the first
                // instead of replacing it.
                case 5:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.iteminfo = Read(instance.iteminfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_EquipUpgradeReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data. No fields of this message are named here, so with nothing stored
    /// it serializes to nothing.
    /// </summary>
    private static void Write(PBMessage.GM_ExAdditionInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExAdditionInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAdditionInfo), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data, so nothing is interpreted and nothing is lost.
    /// </summary>
    private static PBMessage.GM_ExAdditionInfo Read(PBMessage.GM_ExAdditionInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExAdditionInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExAdditionInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Uses the same field-less pattern: the body is whatever extension data the instance carries.
    /// </summary>
    private static void Write(PBMessage.GM_ExAdditionSlot instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExAdditionSlot)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAdditionSlot), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Stores all fields as extension data and never returns null, even for an empty body.
    /// </summary>
    private static PBMessage.GM_ExAdditionSlot Read(PBMessage.GM_ExAdditionSlot instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExAdditionSlot();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExAdditionSlot();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes each GM_ExAppendAttrItem in attritem as a field-1 block. With a null or empty list
    /// only extension data goes out, so the body may be zero bytes.
    /// </summary>
    private static void Write(PBMessage.GM_ExAppendAttr instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExAppendAttr)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendAttr), instance.GetType());
        if (instance.attritem != null)
        {
            foreach (PBMessage.GM_ExAppendAttrItem item in instance.attritem)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Appends each field-1 block to attritem through the item reader below; attritem must already
    /// be a list on the instance.
    /// </summary>
    private static PBMessage.GM_ExAppendAttr Read(PBMessage.GM_ExAppendAttr instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExAppendAttr();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.attritem.Add(Read((PBMessage.GM_ExAppendAttrItem)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExAppendAttr();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes appendtype, valuetype and value as fields 1 to 3 on every call. An item of 1, 2 and
    /// 10 has the body 08 01 10 02 18 0A, so inside GM_ExAppendAttr it appears as 0A 06 followed by
    /// those six bytes.
    /// </summary>
    private static void Write(PBMessage.GM_ExAppendAttrItem instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExAppendAttrItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendAttrItem), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.appendtype, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.valuetype, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.value, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three item values. Each call ends at the element's block boundary, because the
    /// caller wraps it in StartSubItem and EndSubItem.
    /// </summary>
    private static PBMessage.GM_ExAppendAttrItem Read(PBMessage.GM_ExAppendAttrItem instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExAppendAttrItem();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.appendtype = source.ReadInt32();
                    break;
                case 2:
                    instance.valuetype = source.ReadInt32();
                    break;
                case 3:
                    instance.value = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExAppendAttrItem();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_ExAppendBuff instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExAppendBuff)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendBuff), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data and returns a non-null object.
    /// </summary>
    private static PBMessage.GM_ExAppendBuff Read(PBMessage.GM_ExAppendBuff instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExAppendBuff();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExAppendBuff();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes desealtime as a field-1 signed varint on every call; 60 becomes 08 3C.
    /// </summary>
    private static void Write(PBMessage.GM_ExDesealTime instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExDesealTime)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExDesealTime), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.desealtime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes blesstype as field 1 on every call, even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_ExchangeBless instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExchangeBless)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeBless), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.blesstype, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads blesstype; other field numbers are stored as extension data.
    /// </summary>
    private static PBMessage.GM_ExchangeBless Read(PBMessage.GM_ExchangeBless instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExchangeBless();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.blesstype = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExchangeBless();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result and then debrisnum as fields 1 and 2 on every call; result 0 with debrisnum 3
    /// gives 08 00 10 03.
    /// </summary>
    private static void Write(PBMessage.GM_ExchangeBlessReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExchangeBlessReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeBlessReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.debrisnum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result and debrisnum; the last occurrence of each number wins.
    /// </summary>
    private static PBMessage.GM_ExchangeBlessReturn Read(PBMessage.GM_ExchangeBlessReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExchangeBlessReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.debrisnum = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExchangeBlessReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes oldpos and newpos as fields 1 and 2 on every call; positions 3 and 5 give 08 03 10
    /// 05.
    /// </summary>
    private static void Write(PBMessage.GM_ExchangeConsumeHotKey instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExchangeConsumeHotKey)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeConsumeHotKey), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.oldpos, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.newpos, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads oldpos and newpos in any order; a missing one keeps its earlier value.
    /// </summary>
    private static PBMessage.GM_ExchangeConsumeHotKey Read(PBMessage.GM_ExchangeConsumeHotKey instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExchangeConsumeHotKey();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.oldpos = source.ReadInt32();
                    break;
                case 2:
                    instance.newpos = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExchangeConsumeHotKey();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_ChipId and m_Count as fields 1 and 2 on every call; a negative count costs ten
    /// bytes.
    /// </summary>
    private static void Write(PBMessage.GM_ExchangeRequestk instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExchangeRequestk)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeRequestk), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_ChipId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_Count, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_ChipId and m_Count; unknown numbers go to extension data.
    /// </summary>
    private static PBMessage.GM_ExchangeRequestk Read(PBMessage.GM_ExchangeRequestk instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExchangeRequestk();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_ChipId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_Count = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExchangeRequestk();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_ExchangeReturnk instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_ExchangeReturnk)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeReturnk), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_result from field 1. An empty body returns a new object with m_result as
    /// constructed.
    /// </summary>
    private static PBMessage.GM_ExchangeReturnk Read(PBMessage.GM_ExchangeReturnk instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_ExchangeReturnk();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_ExchangeReturnk();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Reads eleven fields: name from field 3 as a string and the rest as signed varints. It is the
    /// element reader for roledata in GM_GetMoreResult, so each call there starts from null and
    /// stops at its element's block end.
    /// </summary>
    private static PBMessage.GM_Friend Read(PBMessage.GM_Friend instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Friend();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.id = source.ReadInt32();
                    break;
                case 2:
                    instance.title = source.ReadInt32();
                    break;
                case 3:
                    instance.name = source.ReadString();
                    break;
                case 4:
                    instance.profession = source.ReadInt32();
                    break;
                case 5:
                    instance.level = source.ReadInt32();
                    break;
                case 6:
                    instance.experience = source.ReadInt32();
                    break;
                case 7:
                    instance.pvplevel = source.ReadInt32();
                    break;
                case 8:
                    instance.fight = source.ReadInt32();
                    break;
                case 9:
                    instance.flag = source.ReadInt32();
                    break;
                case 10:
                    instance.fb = source.ReadInt32();
                    break;
                case 11:
                    instance.vip = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Friend();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes friendid and infb as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_FriendFBState instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_FriendFBState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FriendFBState), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.friendid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.infb, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads friendid and infb in any order; a repeated number overwrites.
    /// </summary>
    private static PBMessage.GM_FriendFBState Read(PBMessage.GM_FriendFBState instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_FriendFBState();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.friendid = source.ReadInt32();
                    break;
                case 2:
                    instance.infb = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_FriendFBState();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes friendid and online as fields 1 and 2 on every call; an online of 0 still costs the
    /// two bytes 10 00.
    /// </summary>
    private static void Write(PBMessage.GM_FriendLoginState instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_FriendLoginState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FriendLoginState), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.friendid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.online, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads friendid and online; other numbers are kept as extension data.
    /// </summary>
    private static PBMessage.GM_FriendLoginState Read(PBMessage.GM_FriendLoginState instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_FriendLoginState();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.friendid = source.ReadInt32();
                    break;
                case 2:
                    instance.online = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_FriendLoginState();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes weapon_state and weapon_objectid as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_FristChargeData instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_FristChargeData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FristChargeData), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.weapon_state, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.weapon_objectid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads weapon_state and weapon_objectid; a missing one keeps its prior value.
    /// </summary>
    private static PBMessage.GM_FristChargeData Read(PBMessage.GM_FristChargeData instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_FristChargeData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.weapon_state = source.ReadInt32();
                    break;
                case 2:
                    instance.weapon_objectid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_FristChargeData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes ten fields in order: the strings userKey, platform, rolename and lastlogintime only
    /// when non-null, and the six ints on every call. lastlogintime is sent as text exactly as
    /// stored, with no parsing or formatting here.
    /// </summary>
    private static void Write(PBMessage.GM_GameFriendInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GameFriendInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GameFriendInfo), instance.GetType());
        if (instance.userKey != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.userKey, dest);
        }
        if (instance.platform != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.platform, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.roleid, dest);
        if (instance.rolename != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.rolename, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.roleLV, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.sword, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.area, dest);
        if (instance.lastlogintime != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.lastlogintime, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.profession, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.isonline, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the ten friend-info fields, with strings decoded from UTF-8 and ints as signed
    /// varints. It is the element reader for gameFriendInfo in GM_GameFriendList.
    /// </summary>
    private static PBMessage.GM_GameFriendInfo Read(PBMessage.GM_GameFriendInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GameFriendInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.userKey = source.ReadString();
                    break;
                case 2:
                    instance.platform = source.ReadString();
                    break;
                case 3:
                    instance.roleid = source.ReadInt32();
                    break;
                case 4:
                    instance.rolename = source.ReadString();
                    break;
                case 5:
                    instance.roleLV = source.ReadInt32();
                    break;
                case 6:
                    instance.sword = source.ReadInt32();
                    break;
                case 7:
                    instance.area = source.ReadInt32();
                    break;
                case 8:
                    instance.lastlogintime = source.ReadString();
                    break;
                case 9:
                    instance.profession = source.ReadInt32();
                    break;
                case 10:
                    instance.isonline = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GameFriendInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes roleid and area on every call, then each GM_GameFriendInfo in gameFriendInfo as a
    /// field-3 block, prefixed by 1A and the body length.
    /// </summary>
    private static void Write(PBMessage.GM_GameFriendList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GameFriendList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GameFriendList), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.roleid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.area, dest);
        if (instance.gameFriendInfo != null)
        {
            foreach (PBMessage.GM_GameFriendInfo item in instance.gameFriendInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads roleid and area and appends each field-3 block to gameFriendInfo, which must already
    /// be a list; each element is a new object.
    /// </summary>
    private static PBMessage.GM_GameFriendList Read(PBMessage.GM_GameFriendList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GameFriendList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.roleid = source.ReadInt32();
                    break;
                case 2:
                    instance.area = source.ReadInt32();
                    break;
                case 3:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.gameFriendInfo.Add(Read((PBMessage.GM_GameFriendInfo)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GameFriendList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data, since this writer names no fields.
    /// </summary>
    private static void Write(PBMessage.GM_GangBadge instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GangBadge)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangBadge), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data; an empty body still returns a new object.
    /// </summary>
    private static PBMessage.GM_GangBadge Read(PBMessage.GM_GangBadge instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GangBadge();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GangBadge();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fbid, challenge and lefttimes as signed varints, then percent as field 4 with wire
    /// type Fixed32. That field is the header 25 and always four bytes, a little-endian IEEE
    /// single, so a percent of 0.5 becomes 25 00 00 00 3F.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_FBInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GangFB_FBInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_FBInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.fbid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.challenge, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.lefttimes, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(instance.percent, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// ReadSingle reads the four fixed bytes of field 4 back into percent exactly; the other three
    /// fields are varints.
    /// </summary>
    private static PBMessage.GM_GangFB_FBInfo Read(PBMessage.GM_GangFB_FBInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GangFB_FBInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.fbid = source.ReadInt32();
                    break;
                case 2:
                    instance.challenge = source.ReadInt32();
                    break;
                case 3:
                    instance.lefttimes = source.ReadInt32();
                    break;
                case 4:
                    instance.percent = source.ReadSingle();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GangFB_FBInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fbid as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_FBInfo_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GangFB_FBInfo_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_FBInfo_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.fbid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fbid from field 1; other numbers are kept as extension data.
    /// </summary>
    private static PBMessage.GM_GangFB_FBInfo_Request Read(PBMessage.GM_GangFB_FBInfo_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GangFB_FBInfo_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.fbid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GangFB_FBInfo_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Reads result from field 1. A message with no fields returns a new object whose result is as
    /// constructed.
    /// </summary>
    private static PBMessage.GM_GeneralResult Read(PBMessage.GM_GeneralResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GeneralResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GeneralResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result on every call and fields 2 to 9 only when not at their default (zero, or a
    /// null or empty string). recvId and recvVip are then written on every call. A message with
    /// only m_result 1 and recvId 4 set comes out as 08 01 50 04 58 00.
    /// </summary>
    private static void Write(PBMessage.GM_GetAudio instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetAudio)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetAudio), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        // Zero counts as unset: a channel, vip, audioGmid, sendid or audioSecond of 0 writes
        // nothing, and the reader then leaves that field as a new object holds it.
        if (instance.channel != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.channel, dest);
        }
        if (instance.vip != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.vip, dest);
        }
        if (!string.IsNullOrEmpty(instance.sendname))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.sendname, dest);
        }
        if (instance.audioGmid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.audioGmid, dest);
        }
        if (!string.IsNullOrEmpty(instance.audioInfo))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.audioInfo, dest);
        }
        if (!string.IsNullOrEmpty(instance.recvname))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.recvname, dest);
        }
        if (instance.sendid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.sendid, dest);
        }
        if (instance.audioSecond != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.audioSecond, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.recvId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.recvVip, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads all eleven fields, using ReadUInt32 for vip and recvVip, ReadInt32 for the other
    /// numbers and ReadString for the three strings, matching the writer.
    /// </summary>
    private static PBMessage.GM_GetAudio Read(PBMessage.GM_GetAudio instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetAudio();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    instance.channel = source.ReadInt32();
                    break;
                case 3:
                    instance.vip = source.ReadUInt32();
                    break;
                case 4:
                    instance.sendname = source.ReadString();
                    break;
                case 5:
                    instance.audioGmid = source.ReadInt32();
                    break;
                case 6:
                    instance.audioInfo = source.ReadString();
                    break;
                case 7:
                    instance.recvname = source.ReadString();
                    break;
                case 8:
                    instance.sendid = source.ReadInt32();
                    break;
                case 9:
                    instance.audioSecond = source.ReadInt32();
                    break;
                case 10:
                    instance.recvId = source.ReadInt32();
                    break;
                case 11:
                    instance.recvVip = source.ReadUInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetAudio();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes ranklevel, rankliststart and ranklistcount as fields 1 to 3 on every call. A start of
    /// 0 and a count of 10 still send the zero, as 10 00, before 18 0A.
    /// </summary>
    private static void Write(PBMessage.GM_GetBossFightInfoRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetBossFightInfoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetBossFightInfoRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.ranklevel, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.rankliststart, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.ranklistcount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three ranking values; a missing one keeps its earlier value.
    /// </summary>
    private static PBMessage.GM_GetBossFightInfoRequest Read(PBMessage.GM_GetBossFightInfoRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetBossFightInfoRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.ranklevel = source.ReadInt32();
                    break;
                case 2:
                    instance.rankliststart = source.ReadInt32();
                    break;
                case 3:
                    instance.ranklistcount = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetBossFightInfoRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes roleId and channel on every call and the rest only when set. name and receName are
    /// left out when empty, but word only when null, so an empty word goes out as 2A 00 and reads
    /// back as an empty string.
    /// </summary>
    private static void Write(PBMessage.GM_GetChatInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetChatInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetChatInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.roleId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.channel, dest);
        if (!string.IsNullOrEmpty(instance.name))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.name, dest);
        }
        // The optional numbers treat 0 as unset: vip, repeatTimes, intervalTime, receroleid,
        // recevip and kind at 0 produce no bytes.
        if (instance.vip != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.vip, dest);
        }
        if (instance.word != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.word, dest);
        }
        if (!string.IsNullOrEmpty(instance.receName))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.receName, dest);
        }
        if (instance.repeatTimes != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.repeatTimes, dest);
        }
        if (instance.intervalTime != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance.intervalTime, dest);
        }
        if (instance.receroleid != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.receroleid, dest);
        }
        if (instance.recevip != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.recevip, dest);
        }
        if (instance.kind != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.kind, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the eleven chat fields. repeatTimes and intervalTime are unsigned and the other
    /// numbers signed, matching the writer's use of WriteUInt32 and WriteInt32.
    /// </summary>
    private static PBMessage.GM_GetChatInfo Read(PBMessage.GM_GetChatInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetChatInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.roleId = source.ReadInt32();
                    break;
                case 2:
                    instance.channel = source.ReadInt32();
                    break;
                case 3:
                    instance.name = source.ReadString();
                    break;
                case 4:
                    instance.vip = source.ReadInt32();
                    break;
                case 5:
                    instance.word = source.ReadString();
                    break;
                case 6:
                    instance.receName = source.ReadString();
                    break;
                case 7:
                    instance.repeatTimes = source.ReadUInt32();
                    break;
                case 8:
                    instance.intervalTime = source.ReadUInt32();
                    break;
                case 9:
                    instance.receroleid = source.ReadInt32();
                    break;
                case 10:
                    instance.recevip = source.ReadInt32();
                    break;
                case 11:
                    instance.kind = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetChatInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes number as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_GetInviteRewardRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetInviteRewardRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetInviteRewardRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.number, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads number from field 1; other numbers are stored as extension data.
    /// </summary>
    private static PBMessage.GM_GetInviteRewardRequest Read(PBMessage.GM_GetInviteRewardRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetInviteRewardRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.number = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetInviteRewardRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_GetInviteRewardReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetInviteRewardReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetInviteRewardReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result; unknown numbers are kept for the next Write.
    /// </summary>
    private static PBMessage.GM_GetInviteRewardReturn Read(PBMessage.GM_GetInviteRewardReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetInviteRewardReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetInviteRewardReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result on every call, then each GM_Friend in roledata as a field-2 block. A null or
    /// empty roledata adds nothing after m_result.
    /// </summary>
    private static void Write(PBMessage.GM_GetMoreResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetMoreResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetMoreResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        if (instance.roledata != null)
        {
            foreach (PBMessage.GM_Friend item in instance.roledata)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_result and appends each field-2 block to roledata through Read(GM_Friend); roledata
    /// must already be a list.
    /// </summary>
    private static PBMessage.GM_GetMoreResult Read(PBMessage.GM_GetMoreResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetMoreResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.roledata.Add(Read((PBMessage.GM_Friend)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetMoreResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result and nextlefttime as fields 1 and 2 on every call. A nextlefttime of 120
    /// takes one byte (78), while 200 takes two (C8 01).
    /// </summary>
    private static void Write(PBMessage.GM_GetOnlineResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetOnlineResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetOnlineResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.nextlefttime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_result and nextlefttime in any order.
    /// </summary>
    private static PBMessage.GM_GetOnlineResult Read(PBMessage.GM_GetOnlineResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetOnlineResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    instance.nextlefttime = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetOnlineResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes name as field 1 only when it is non-null. With a null name only extension data goes
    /// out, possibly nothing at all.
    /// </summary>
    private static void Write(PBMessage.GM_GetPlayerID instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetPlayerID)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetPlayerID), instance.GetType());
        if (instance.name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.name, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Appends each field-1 block to inforet through Read(GM_HardLevelInfo). inforet must already
    /// be a list, and no other field number is matched.
    /// </summary>
    private static PBMessage.GM_HardLevelInfoReturn Read(PBMessage.GM_HardLevelInfoReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HardLevelInfoReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.inforet.Add(Read((PBMessage.GM_HardLevelInfo)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HardLevelInfoReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_roleid on every call, m_des only when non-empty, then each GM_HeroGera in
    /// m_geardata as a field-3 block. Each gear block carries its own GM_HeroObject list, so the
    /// output nests three levels of length-delimited blocks.
    /// </summary>
    private static void Write(PBMessage.GM_HeroDataReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HeroDataReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HeroDataReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_roleid, dest);
        if (!string.IsNullOrEmpty(instance.m_des))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_des, dest);
        }
        if (instance.m_geardata != null)
        {
            foreach (PBMessage.GM_HeroGera item in instance.m_geardata)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_roleid, m_des and the m_geardata list, which must already exist. Each gear element
    /// is read from null, so its own m_objInfo list must exist right after construction.
    /// </summary>
    private static PBMessage.GM_HeroDataReturn Read(PBMessage.GM_HeroDataReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HeroDataReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_roleid = source.ReadInt32();
                    break;
                case 2:
                    instance.m_des = source.ReadString();
                    break;
                case 3:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_geardata.Add(Read((PBMessage.GM_HeroGera)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HeroDataReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_projectid, m_state and m_cost on every call and m_cangear and m_achievegear only
    /// when non-zero. Each GM_HeroObject in m_objInfo then follows as a field-6 block with the
    /// header 32.
    /// </summary>
    private static void Write(PBMessage.GM_HeroGera instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HeroGera)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HeroGera), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_projectid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_state, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_cost, dest);
        if (instance.m_cangear != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.m_cangear, dest);
        }
        if (instance.m_achievegear != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.m_achievegear, dest);
        }
        if (instance.m_objInfo != null)
        {
            foreach (PBMessage.GM_HeroObject item in instance.m_objInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the six gear fields. A gear sent with m_cangear 0 carries no field 4, so it keeps what
    /// a new GM_HeroGera holds.
    /// </summary>
    private static PBMessage.GM_HeroGera Read(PBMessage.GM_HeroGera instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HeroGera();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_projectid = source.ReadInt32();
                    break;
                case 2:
                    instance.m_state = source.ReadInt32();
                    break;
                case 3:
                    instance.m_cost = source.ReadInt32();
                    break;
                case 4:
                    instance.m_cangear = source.ReadInt32();
                    break;
                case 5:
                    instance.m_achievegear = source.ReadInt32();
                    break;
                case 6:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_objInfo.Add(Read((PBMessage.GM_HeroObject)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HeroGera();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_objid, m_objcount and m_level as fields 1 to 3 on every call; this is the element
    /// body for GM_HeroGera's m_objInfo.
    /// </summary>
    private static void Write(PBMessage.GM_HeroObject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HeroObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HeroObject), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_objid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_objcount, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_level, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three object values; each call is bounded by the element's sub-item block.
    /// </summary>
    private static PBMessage.GM_HeroObject Read(PBMessage.GM_HeroObject instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HeroObject();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_objid = source.ReadInt32();
                    break;
                case 2:
                    instance.m_objcount = source.ReadInt32();
                    break;
                case 3:
                    instance.m_level = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HeroObject();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes hide as field 1 on every call; a hide of 1 gives 08 01.
    /// </summary>
    private static void Write(PBMessage.GM_HideFashion instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HideFashion)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HideFashion), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.hide, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads hide; a repeated field 1 overwrites the earlier value.
    /// </summary>
    private static PBMessage.GM_HideFashion Read(PBMessage.GM_HideFashion instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HideFashion();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.hide = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HideFashion();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result and hide as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_HideFashionReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HideFashionReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HideFashionReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.hide, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result and hide in any order.
    /// </summary>
    private static PBMessage.GM_HideFashionReturn Read(PBMessage.GM_HideFashionReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HideFashionReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.hide = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HideFashionReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_Hole instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Hole)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Hole), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data and always returns an object.
    /// </summary>
    private static PBMessage.GM_Hole Read(PBMessage.GM_Hole instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Hole();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Hole();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data, since no fields are named for this message.
    /// </summary>
    private static void Write(PBMessage.GM_HoleReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HoleReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HoleReturn), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Stores every incoming field as extension data and never returns null.
    /// </summary>
    private static PBMessage.GM_HoleReturn Read(PBMessage.GM_HoleReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HoleReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HoleReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_ObjId and m_ObjPos as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_HonorShopBuy_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HonorShopBuy_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopBuy_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_ObjId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_ObjPos, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_ObjId and m_ObjPos; a missing one keeps its earlier value.
    /// </summary>
    private static PBMessage.GM_HonorShopBuy_Request Read(PBMessage.GM_HonorShopBuy_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HonorShopBuy_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_ObjId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_ObjPos = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HonorShopBuy_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_Result as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_HonorShopBuy_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HonorShopBuy_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopBuy_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_Result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes gmid as a 64-bit signed varint in field 1 on every call; 1 takes one byte, a negative
    /// value ten.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetAdvance instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetAdvance)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetAdvance), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads gmid with ReadInt64, so values beyond the int range come back whole.
    /// </summary>
    private static PBMessage.GM_NewPetAdvance Read(PBMessage.GM_NewPetAdvance instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetAdvance();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetAdvance();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetAdvanceReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetAdvanceReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetAdvanceReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result from field 1; other numbers go to extension data.
    /// </summary>
    private static PBMessage.GM_NewPetAdvanceReturn Read(PBMessage.GM_NewPetAdvanceReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetAdvanceReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetAdvanceReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes petid as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetCompose instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetCompose)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetCompose), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.petid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads petid; an empty body returns a new object.
    /// </summary>
    private static PBMessage.GM_NewPetCompose Read(PBMessage.GM_NewPetCompose instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetCompose();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.petid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetCompose();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetComposeReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetComposeReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetComposeReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result; unknown numbers are kept.
    /// </summary>
    private static PBMessage.GM_NewPetComposeReturn Read(PBMessage.GM_NewPetComposeReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetComposeReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetComposeReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes type and team as signed varints and gmid as a 64-bit one, in fields 1 to 3, on every
    /// call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetFight instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetFight)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetFight), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.type, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.team, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads type, team and gmid; gmid needs ReadInt64 to keep its full range.
    /// </summary>
    private static PBMessage.GM_NewPetFight Read(PBMessage.GM_NewPetFight instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetFight();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.type = source.ReadInt32();
                    break;
                case 2:
                    instance.team = source.ReadInt32();
                    break;
                case 3:
                    instance.gmid = source.ReadInt64();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetFight();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result and type as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetFightReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetFightReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetFightReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.type, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads result and type in any order.
    /// </summary>
    private static PBMessage.GM_NewPetFightReturn Read(PBMessage.GM_NewPetFightReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetFightReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.type = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetFightReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the pet's fifteen fields in order: name as field 4 only when non-null, and the rest
    /// on every call, gmid as a 64-bit varint and the others as signed ints. All numbers stay at 15
    /// or below, so each header is one byte; an all-zero pet with a null name still costs 28 bytes.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.petid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.level, dest);
        if (instance.name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.name, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.curexp, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.advance, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.isfight, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.feedlv, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.commdebrisnum, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.one_feed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.two_feed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.thr_feed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.fou_feed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.five_feed, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.six_feed, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the fifteen pet fields. It is also the element reader for GM_NewPetInfoList's pet
    /// list, where each element starts from null.
    /// </summary>
    private static PBMessage.GM_NewPetInfo Read(PBMessage.GM_NewPetInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                case 2:
                    instance.petid = source.ReadInt32();
                    break;
                case 3:
                    instance.level = source.ReadInt32();
                    break;
                case 4:
                    instance.name = source.ReadString();
                    break;
                case 5:
                    instance.curexp = source.ReadInt32();
                    break;
                case 6:
                    instance.advance = source.ReadInt32();
                    break;
                case 7:
                    instance.isfight = source.ReadInt32();
                    break;
                case 8:
                    instance.feedlv = source.ReadInt32();
                    break;
                case 9:
                    instance.commdebrisnum = source.ReadInt32();
                    break;
                case 10:
                    instance.one_feed = source.ReadInt32();
                    break;
                case 11:
                    instance.two_feed = source.ReadInt32();
                    break;
                case 12:
                    instance.thr_feed = source.ReadInt32();
                    break;
                case 13:
                    instance.fou_feed = source.ReadInt32();
                    break;
                case 14:
                    instance.five_feed = source.ReadInt32();
                    break;
                case 15:
                    instance.six_feed = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes changetype on every call and petinfo as a field-2 block only when non-null; the
    /// nested writer is the overload that matches petinfo's declared type.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetInfoChange instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetInfoChange)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetInfoChange), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.changetype, dest);
        if (instance.petinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.petinfo, dest);
            Write(instance.petinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads changetype and merges field 2 into the current petinfo. A null petinfo is created by
    /// the nested Read, and an existing one is updated field by field.
    /// </summary>
    private static PBMessage.GM_NewPetInfoChange Read(PBMessage.GM_NewPetInfoChange instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetInfoChange();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.changetype = source.ReadInt32();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.petinfo = Read(instance.petinfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetInfoChange();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes count on every call, then each GM_NewPetInfo in pet as a field-2 block. count is
    /// written as stored; this method does not set it from the list.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetInfoList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetInfoList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetInfoList), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.count, dest);
        if (instance.pet != null)
        {
            foreach (PBMessage.GM_NewPetInfo item in instance.pet)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads count from the wire and appends each field-2 block to pet, which must already be a
    /// list. count and the number of items read are kept separately.
    /// </summary>
    private static PBMessage.GM_NewPetInfoList Read(PBMessage.GM_NewPetInfoList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetInfoList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.count = source.ReadInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.pet.Add(Read((PBMessage.GM_NewPetInfo)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetInfoList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes gmid as a 64-bit varint in field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetPetInfoRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetPetInfoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetPetInfoRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads gmid with ReadInt64; other numbers are kept as extension data.
    /// </summary>
    private static PBMessage.GM_NewPetPetInfoRequest Read(PBMessage.GM_NewPetPetInfoRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetPetInfoRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetPetInfoRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result on every call and petinfo as a field-2 block only when non-null.
    /// </summary>
    private static void Write(PBMessage.GM_NewPetPetInfoReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetPetInfoReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetPetInfoReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        if (instance.petinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.petinfo, dest);
            Write(instance.petinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads skillid from field 1; other numbers are kept as extension data.
    /// </summary>
    private static PBMessage.GM_NewSkillUpgrade_Request Read(PBMessage.GM_NewSkillUpgrade_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewSkillUpgrade_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.skillid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewSkillUpgrade_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes result, skillid, skilllv and needgold as fields 1 to 4 on every call; a needgold of
    /// 300 is 20 AC 02.
    /// </summary>
    private static void Write(PBMessage.GM_NewSkillUpgrade_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewSkillUpgrade_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewSkillUpgrade_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.skillid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.skilllv, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.needgold, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the four upgrade values in any order.
    /// </summary>
    private static PBMessage.GM_NewSkillUpgrade_Return Read(PBMessage.GM_NewSkillUpgrade_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewSkillUpgrade_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    instance.skillid = source.ReadInt32();
                    break;
                case 3:
                    instance.skilllv = source.ReadInt32();
                    break;
                case 4:
                    instance.needgold = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewSkillUpgrade_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes objectId and objectNum as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_NextObject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NextObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NextObject), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.objectId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.objectNum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads objectId and objectNum; a missing one keeps its earlier value.
    /// </summary>
    private static PBMessage.GM_NextObject Read(PBMessage.GM_NextObject instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NextObject();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.objectId = source.ReadInt32();
                    break;
                case 2:
                    instance.objectNum = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NextObject();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_NofifyViewState instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NofifyViewState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NofifyViewState), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data and returns a non-null object.
    /// </summary>
    private static PBMessage.GM_NofifyViewState Read(PBMessage.GM_NofifyViewState instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NofifyViewState();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NofifyViewState();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data, since this writer names no fields.
    /// </summary>
    private static void Write(PBMessage.GM_Notify3v3ChangeTeam instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Notify3v3ChangeTeam)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Notify3v3ChangeTeam), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Stores every field as extension data, so a later Write reproduces the bytes.
    /// </summary>
    private static PBMessage.GM_Notify3v3ChangeTeam Read(PBMessage.GM_Notify3v3ChangeTeam instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Notify3v3ChangeTeam();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Notify3v3ChangeTeam();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes timelast as field 1 on every call, so a value of 0 is still sent.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyBattleEndTime instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBattleEndTime)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBattleEndTime), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.timelast, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads timelast from field 1.
    /// </summary>
    private static PBMessage.GM_NotifyBattleEndTime Read(PBMessage.GM_NotifyBattleEndTime instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBattleEndTime();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.timelast = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBattleEndTime();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes equipgmid and newgmid as 64-bit varints on every call, then equipinfo and newinfo as
    /// blocks under fields 3 and 4 when non-null. Each block has its own token and is closed before
    /// the next opens, so the two are siblings, not nested.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyBetterEquip instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBetterEquip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBetterEquip), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.equipgmid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.newgmid, dest);
        if (instance.equipinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.equipinfo, dest);
            Write(instance.equipinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (instance.newinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.newinfo, dest);
            Write(instance.newinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two ids and merges fields 3 and 4 into the current equipinfo and newinfo. A null
    /// one is created by the nested Read; an existing one keeps any fields the block does not
    /// carry.
    /// </summary>
    private static PBMessage.GM_NotifyBetterEquip Read(PBMessage.GM_NotifyBetterEquip instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBetterEquip();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.equipgmid = source.ReadInt64();
                    break;
                case 2:
                    instance.newgmid = source.ReadInt64();
                    break;
                case 3:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.equipinfo = Read(instance.equipinfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                case 4:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.newinfo = Read(instance.newinfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBetterEquip();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyBossReliveCost instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBossReliveCost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBossReliveCost), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data and never returns null.
    /// </summary>
    private static PBMessage.GM_NotifyBossReliveCost Read(PBMessage.GM_NotifyBossReliveCost instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBossReliveCost();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBossReliveCost();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fbID, buffid, roleID and bufftime as uint varints in fields 1 to 4 on every call; a
    /// bufftime of 300 is 20 AC 02.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyBuff_Add instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBuff_Add)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBuff_Add), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.fbID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.buffid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.roleID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.bufftime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the four uints with ReadUInt32, matching the writer.
    /// </summary>
    private static PBMessage.GM_NotifyBuff_Add Read(PBMessage.GM_NotifyBuff_Add instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBuff_Add();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.fbID = source.ReadUInt32();
                    break;
                case 2:
                    instance.buffid = source.ReadUInt32();
                    break;
                case 3:
                    instance.roleID = source.ReadUInt32();
                    break;
                case 4:
                    instance.bufftime = source.ReadUInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBuff_Add();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fbID, buffid and roleID as uint varints in fields 1 to 3 on every call, numbered as
    /// in the add message above but without bufftime.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyBuff_Remove instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBuff_Remove)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBuff_Remove), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.fbID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.buffid, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.roleID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Writes only extension data, since no fields are named here.
    /// </summary>
    private static void Write(PBMessage.GM_Notify_FBNotired instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Notify_FBNotired)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Notify_FBNotired), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Stores every incoming field as extension data.
    /// </summary>
    private static PBMessage.GM_Notify_FBNotired Read(PBMessage.GM_Notify_FBNotired instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Notify_FBNotired();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Notify_FBNotired();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes teamID as a uint varint in field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_Notify_KickOut instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Notify_KickOut)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Notify_KickOut), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(instance.teamID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads teamID with ReadUInt32.
    /// </summary>
    private static PBMessage.GM_Notify_KickOut Read(PBMessage.GM_Notify_KickOut instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Notify_KickOut();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.teamID = source.ReadUInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Notify_KickOut();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishPondId as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondExtend_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondExtend_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondExtend_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishPondId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_WishPondId; unknown numbers are kept.
    /// </summary>
    private static PBMessage.GM_WishPondExtend_Request Read(PBMessage.GM_WishPondExtend_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondExtend_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishPondId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondExtend_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_Result on every call and m_WishPondInfo as a field-2 block when non-null.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondExtend_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondExtend_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondExtend_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_Result, dest);
        if (instance.m_WishPondInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.m_WishPondInfo, dest);
            Write(instance.m_WishPondInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Result and merges field 2 into m_WishPondInfo, which the nested Read creates when it
    /// is null.
    /// </summary>
    private static PBMessage.GM_WishPondExtend_Return Read(PBMessage.GM_WishPondExtend_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondExtend_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Result = source.ReadInt32();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.m_WishPondInfo = Read(instance.m_WishPondInfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondExtend_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishPondHarvestType and m_WishPondHarvestNum as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondHarvestInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondHarvestInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondHarvestInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishPondHarvestType, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishPondHarvestNum, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two harvest values in any order.
    /// </summary>
    private static PBMessage.GM_WishPondHarvestInfo Read(PBMessage.GM_WishPondHarvestInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondHarvestInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishPondHarvestType = source.ReadInt32();
                    break;
                case 2:
                    instance.m_WishPondHarvestNum = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondHarvestInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishPondId as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondHarvest_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondHarvest_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondHarvest_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishPondId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_WishPondId from field 1.
    /// </summary>
    private static PBMessage.GM_WishPondHarvest_Request Read(PBMessage.GM_WishPondHarvest_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondHarvest_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishPondId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondHarvest_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_Result on every call, then m_WishPondHarvestInfo as field 2 and m_WishPondInfo as
    /// field 3. Each is written as its own block and only when non-null.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondHarvest_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondHarvest_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondHarvest_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_Result, dest);
        if (instance.m_WishPondHarvestInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.m_WishPondHarvestInfo, dest);
            Write(instance.m_WishPondHarvestInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if (instance.m_WishPondInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.m_WishPondInfo, dest);
            Write(instance.m_WishPondInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Result and merges fields 2 and 3 into the two nested objects; either may be null on
    /// entry and is then created.
    /// </summary>
    private static PBMessage.GM_WishPondHarvest_Return Read(PBMessage.GM_WishPondHarvest_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondHarvest_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Result = source.ReadInt32();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.m_WishPondHarvestInfo = Read(instance.m_WishPondHarvestInfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                case 3:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.m_WishPondInfo = Read(instance.m_WishPondInfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondHarvest_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishId, m_WishSeedType, m_WishState and m_LeftTime as fields 1 to 4 on every call;
    /// a pond with all four at 1 has the body 08 01 10 01 18 01 20 01.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondInfo), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishSeedType, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishState, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_LeftTime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the four pond values. It is the element reader for GM_WishPond_Return's m_WishPondInfo
    /// list.
    /// </summary>
    private static PBMessage.GM_WishPondInfo Read(PBMessage.GM_WishPondInfo instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_WishSeedType = source.ReadInt32();
                    break;
                case 3:
                    instance.m_WishState = source.ReadInt32();
                    break;
                case 4:
                    instance.m_LeftTime = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondInfo();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishPondId and m_WishSeedType as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondPlant_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondPlant_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondPlant_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishPondId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishSeedType, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two plant values in any order.
    /// </summary>
    private static PBMessage.GM_WishPondPlant_Request Read(PBMessage.GM_WishPondPlant_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondPlant_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishPondId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_WishSeedType = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondPlant_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_Result on every call and m_WishPondInfo as a field-2 block when non-null.
    /// </summary>
    private static void Write(PBMessage.GM_WishPondPlant_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishPondPlant_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishPondPlant_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_Result, dest);
        if (instance.m_WishPondInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.m_WishPondInfo, dest);
            Write(instance.m_WishPondInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_Result and merges field 2 into m_WishPondInfo, creating it when null.
    /// </summary>
    private static PBMessage.GM_WishPondPlant_Return Read(PBMessage.GM_WishPondPlant_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPondPlant_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Result = source.ReadInt32();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.m_WishPondInfo = Read(instance.m_WishPondInfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPondPlant_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Reads m_Count, appends field-2 blocks to the m_WishPondInfo list, which must already exist,
    /// and merges field 3 into the single m_Discount object. m_Count comes from the wire and is
    /// kept apart from the number of items read.
    /// </summary>
    private static PBMessage.GM_WishPond_Return Read(PBMessage.GM_WishPond_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishPond_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_Count = source.ReadInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_WishPondInfo.Add(Read((PBMessage.GM_WishPondInfo)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                case 3:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.m_Discount = Read(instance.m_Discount, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishPond_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishSeedType and m_RefreshPos as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishSeedRefreshState instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishSeedRefreshState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishSeedRefreshState), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishSeedType, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_RefreshPos, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_WishSeedType and m_RefreshPos. Each element of GM_WishSeedRefresh_Return's list is
    /// read here, starting from null.
    /// </summary>
    private static PBMessage.GM_WishSeedRefreshState Read(PBMessage.GM_WishSeedRefreshState instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishSeedRefreshState();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishSeedType = source.ReadInt32();
                    break;
                case 2:
                    instance.m_RefreshPos = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishSeedRefreshState();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WishSeedType as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WishSeedRefresh_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishSeedRefresh_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishSeedRefresh_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WishSeedType, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_WishSeedType from field 1.
    /// </summary>
    private static PBMessage.GM_WishSeedRefresh_Request Read(PBMessage.GM_WishSeedRefresh_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishSeedRefresh_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WishSeedType = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishSeedRefresh_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result on every call, then each refresh state as a field-2 block.
    /// </summary>
    private static void Write(PBMessage.GM_WishSeedRefresh_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WishSeedRefresh_Return)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishSeedRefresh_Return), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        if (instance.m_WishSeedRefreshState != null)
        {
            foreach (PBMessage.GM_WishSeedRefreshState item in instance.m_WishSeedRefreshState)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_result and appends each field-2 block to m_WishSeedRefreshState, which must already
    /// be a list.
    /// </summary>
    private static PBMessage.GM_WishSeedRefresh_Return Read(PBMessage.GM_WishSeedRefresh_Return instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WishSeedRefresh_Return();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_WishSeedRefreshState.Add(Read((PBMessage.GM_WishSeedRefreshState)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WishSeedRefresh_Return();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WonderfulId and m_giftbagId as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulAchieve instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulAchieve)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulAchieve), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WonderfulId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_giftbagId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two ids in any order.
    /// </summary>
    private static PBMessage.GM_WonderfulAchieve Read(PBMessage.GM_WonderfulAchieve instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulAchieve();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WonderfulId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_giftbagId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulAchieve();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_wonderfulId on every call and m_param only when non-zero. Id 5 with m_param 0 is
    /// just 08 05; with m_param 3 it is 08 05 10 03.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulBuyRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulBuyRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulBuyRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_wonderfulId, dest);
        if (instance.m_param != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.m_param, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_wonderfulId and m_param. When field 2 is absent, m_param keeps what the object held.
    /// </summary>
    private static PBMessage.GM_WonderfulBuyRequest Read(PBMessage.GM_WonderfulBuyRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulBuyRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_wonderfulId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_param = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulBuyRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_wonderfulId and m_result on every call, and m_param as field 3 only when non-zero.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulBuyResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulBuyResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulBuyResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_wonderfulId, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        if (instance.m_param != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.m_param, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three result values in any order.
    /// </summary>
    private static PBMessage.GM_WonderfulBuyResult Read(PBMessage.GM_WonderfulBuyResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulBuyResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_wonderfulId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_result = source.ReadInt32();
                    break;
                case 3:
                    instance.m_param = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulBuyResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_change and m_wonderfulId as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulChange instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulChange)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulChange), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_change, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_wonderfulId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_change and m_wonderfulId.
    /// </summary>
    private static PBMessage.GM_WonderfulChange Read(PBMessage.GM_WonderfulChange instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulChange();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_change = source.ReadInt32();
                    break;
                case 2:
                    instance.m_wonderfulId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulChange();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WonderfulId on every call, m_WonderfulDes when non-null, and each
    /// GM_WonderfulReward in m_reward as a field-3 block.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulData instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulData), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WonderfulId, dest);
        if (instance.m_WonderfulDes != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_WonderfulDes, dest);
        }
        if (instance.m_reward != null)
        {
            foreach (PBMessage.GM_WonderfulReward item in instance.m_reward)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the id and description and appends field-3 blocks to m_reward, which must already be a
    /// list.
    /// </summary>
    private static PBMessage.GM_WonderfulData Read(PBMessage.GM_WonderfulData instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WonderfulId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_WonderfulDes = source.ReadString();
                    break;
                case 3:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.m_reward.Add(Read((PBMessage.GM_WonderfulReward)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulData();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WonderfulId and m_guideId on every call and the three strings when non-null. Field
    /// 4 sits between the optional strings 3 and 5, so the bytes stay in number order.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulData2 instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulData2)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulData2), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WonderfulId, dest);
        if (instance.m_WonderfulName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_WonderfulName, dest);
        }
        if (instance.m_WonderfulRule != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_WonderfulRule, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_guideId, dest);
        if (instance.m_WonderfulTime != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(instance.m_WonderfulTime, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the five fields, decoding the strings as UTF-8.
    /// </summary>
    private static PBMessage.GM_WonderfulData2 Read(PBMessage.GM_WonderfulData2 instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulData2();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WonderfulId = source.ReadInt32();
                    break;
                case 2:
                    instance.m_WonderfulName = source.ReadString();
                    break;
                case 3:
                    instance.m_WonderfulRule = source.ReadString();
                    break;
                case 4:
                    instance.m_guideId = source.ReadInt32();
                    break;
                case 5:
                    instance.m_WonderfulTime = source.ReadString();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulData2();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes every int in m_WonderfulId with its own field-1 header, so the list [1, 300] becomes
    /// 08 01 08 AC 02.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulList), instance.GetType());
        if (instance.m_WonderfulId != null)
        {
            foreach (int item in instance.m_WonderfulId)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 in either the packed or the repeated form and appends to m_WonderfulId, which
    /// must already be a list.
    /// </summary>
    private static PBMessage.GM_WonderfulList Read(PBMessage.GM_WonderfulList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    {
                        // A String wire type on field 1 marks a packed run: one length prefix
                        // followed by bare varints. [1, 300] packed is 0A 03 01 AC 02; HasSubValue
                        // keeps returning true until the three bytes are used, adding 1 and then
                        // 300.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) instance.m_WonderfulId.Add(source.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            break;
                        }
                        // Otherwise each value carries its own header, and 08 01 08 AC 02 yields
                        // the same two items.
                        int field = source.FieldNumber;
                        do
                        {
                            instance.m_WonderfulId.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_objID and m_objCount as fields 1 and 2 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulObj instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulObj)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulObj), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_objID, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_objCount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_objID and m_objCount.
    /// </summary>
    private static PBMessage.GM_WonderfulObj Read(PBMessage.GM_WonderfulObj instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulObj();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_objID = source.ReadInt32();
                    break;
                case 2:
                    instance.m_objCount = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulObj();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_WonderfulId as field 1 on every call.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulRequests instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulRequests)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulRequests), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_WonderfulId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads m_WonderfulId from field 1.
    /// </summary>
    private static PBMessage.GM_WonderfulRequests Read(PBMessage.GM_WonderfulRequests instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulRequests();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_WonderfulId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulRequests();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes m_result and m_wonderfulId on every call and m_param as field 3 only when non-zero.
    /// Here the result is field 1 and the id field 2, the reverse of GM_WonderfulBuyResult.
    /// </summary>
    private static void Write(PBMessage.GM_WonderfulResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_WonderfulResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_wonderfulId, dest);
        if (instance.m_param != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(instance.m_param, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the three values by the numbers above.
    /// </summary>
    private static PBMessage.GM_WonderfulResult Read(PBMessage.GM_WonderfulResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_WonderfulResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    instance.m_wonderfulId = source.ReadInt32();
                    break;
                case 3:
                    instance.m_param = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_WonderfulResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes each GM_DebrisExchItem in items as a field-1 block; with a null or empty list only
    /// extension data goes out.
    /// </summary>
    private static void Write(PBMessage.Gm_DebrisExchList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.Gm_DebrisExchList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.Gm_DebrisExchList), instance.GetType());
        if (instance.items != null)
        {
            foreach (PBMessage.GM_DebrisExchItem item in instance.items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Appends each field-1 block to items through Read(GM_DebrisExchItem); items must already be a
    /// list.
    /// </summary>
    private static PBMessage.Gm_DebrisExchList Read(PBMessage.Gm_DebrisExchList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.Gm_DebrisExchList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.items.Add(Read((PBMessage.GM_DebrisExchItem)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.Gm_DebrisExchList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes only extension data; with none stored, the body is empty.
    /// </summary>
    private static void Write(PBMessage.GM_AwardObject instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_AwardObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AwardObject), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Keeps every field as extension data and returns a non-null object, even for an empty body.
    /// </summary>
    private static PBMessage.GM_AwardObject Read(PBMessage.GM_AwardObject instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_AwardObject();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_AwardObject();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
