/*
 * Encodes and decodes the gang instance messages and the gang info messages with protobuf-net,
 * using one static Write and one static Read overload per message type; the compiler picks the
 * overload from the argument's static type. Each Write rejects any subclass, emits the known
 * fields in ascending field number, and then emits whatever unknown fields the object kept. Each
 * Read loops over field headers until the current message or sub-item ends. It creates the target
 * object only when it needs one, registers it with the reader, and puts unrecognized field numbers
 * into the object's extension data. The container messages nest their elements by calling the
 * element overloads between StartSubItem and EndSubItem, so the element encoders and these field
 * numbers must stay in step.
 */
#pragma warning disable 649, 612
using System;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes field 1 (result) as a varint, then one length-delimited field 2 entry per fbinfo
    /// element, then the kept unknown fields. The caller must pass a non-null value, because
    /// GetType on null throws a NullReferenceException before any byte is written.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_FBInfo_Return value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        // Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype raise
        // an exception even if the subclass adds no members.
        if (type != typeof(PBMessage.GM_GangFB_FBInfo_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_FBInfo_Return), type);
        }
        {
            // result is written even when it is zero, so field 1 is always present. For example,
            // result 5 becomes the tag byte 0x08, which is (1<<3)|0, followed by 0x05. A negative
            // value takes ten bytes because int32 varints are sign-extended to 64 bits.
            int tmp = value.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // A null list writes nothing for field 2, which gives the same bytes as an empty list, so
        // a reader cannot tell the two apart.
        if (value.fbinfo != null)
        {
            // Elements are not packed: each element gets its own field 2 header with wire type
            // String (tag 0x12, which is (2<<3)|2), followed by its length-prefixed bytes.
            foreach (global::PBMessage.GM_GangFB_FBInfo fbinfo in value.fbinfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested encoding so the writer can put
                // the element's byte length in front of it; the token must go back to the matching
                // EndSubItem before the next element starts.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(fbinfo, dest);
                // The call goes to the GM_GangFB_FBInfo overload because of fbinfo's static type;
                // it does not recurse into this method.
                Write(fbinfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields that Read stored on the object are written after the known ones, so a
        // decode-then-encode round trip keeps fields this serializer does not recognize.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes into value, or into a new object when value is null. Passing an existing object
    /// merges the input into it: scalar fields present in the input overwrite, and fields absent
    /// from the input keep their current values.
    /// </summary>
    private static PBMessage.GM_GangFB_FBInfo_Return Read(PBMessage.GM_GangFB_FBInfo_Return value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive field number picks a case.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject then
                    // records it with the reader, which protobuf-net uses for object reference
                    // tracking.
                    if(value == null) { value = new PBMessage.GM_GangFB_FBInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.result = source.ReadInt32();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangFB_FBInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        System.Collections.Generic.List<PBMessage.GM_GangFB_FBInfo> list = value.fbinfo;
                        if(list == null) list = new System.Collections.Generic.List<PBMessage.GM_GangFB_FBInfo>();
                        // fieldNumber is captured so the inner loop can recognize further headers
                        // that repeat field 2. For example, three consecutive fbinfo entries are
                        // all decoded in one pass through this case.
                        int fieldNumber = source.FieldNumber;
                        // The outer loop has already read the first element's header, so the loop
                        // uses do rather than while. TryReadFieldHeader consumes the next header
                        // only when it matches fieldNumber; otherwise it leaves the header for the
                        // outer loop.
                        do
                        {
                            PBMessage.GM_GangFB_FBInfo tmp;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes a fresh element for every entry, so successive
                            // entries are not merged into one object.
                            tmp = Read((PBMessage.GM_GangFB_FBInfo)null, source);
                            // EndSubItem checks that the element's read stopped at its length
                            // boundary and restores the outer message's limit, so it must follow
                            // the element Read before anything else is read.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(tmp);
                        } while(source.TryReadFieldHeader(fieldNumber));
                    }
                    // Control returns to the outer loop. If field 2 appears again after other
                    // fields, this case runs again.
                    continue;
                default:
                    // Unrecognized field numbers are kept in the object's extension data instead
                    // of being dropped, which is what lets Write emit them again.
                    if(value == null) { value = new PBMessage.GM_GangFB_FBInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        // An input with no fields at all still produces a new, registered object instead of null.
        if(value == null) { value = new PBMessage.GM_GangFB_FBInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_Fight_Request has only fbid, written as field 1 in int32 varint form even when it
    /// is zero.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_Fight_Request value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_Fight_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_Fight_Request), type);
        }
        {
            int tmp = value.fbid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// field 1 is the only known field; for example, the bytes 08 07 set fbid to 7, and any other
    /// field number goes into extension data.
    /// </summary>
    private static PBMessage.GM_GangFB_Fight_Request Read(PBMessage.GM_GangFB_Fight_Request value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_Fight_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.fbid = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_Fight_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_Fight_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_Fight_Return has the same layout as the request above, with result in field 1.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_Fight_Return value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_Fight_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_Fight_Return), type);
        }
        {
            int tmp = value.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// If field 1 appears more than once, the last value read is the one kept, because each
    /// occurrence overwrites result.
    /// </summary>
    private static PBMessage.GM_GangFB_Fight_Return Read(PBMessage.GM_GangFB_Fight_Return value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_Fight_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.result = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_Fight_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_Fight_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_RankInfo writes fbid, rank, rolename and totalmage as fields 1 to 4 in that order.
    /// The three int fields are written unconditionally, and rolename only when it is non-null.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_RankInfo value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_RankInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_RankInfo), type);
        }
        {
            int tmp = value.fbid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = value.rank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // A null rolename leaves out field 3 entirely, while an empty string is still written as a
        // header plus a zero length byte. The first leaves the reader's member untouched; the
        // second sets it to an empty string.
        if (value.rolename != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.rolename, dest);
        }
        {
            // totalmage goes last as field 4, which keeps ascending field order after the string.
            int tmp = value.totalmage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Fields may arrive in any order, and each case sets only its own member, so missing fields
    /// keep the object's existing values.
    /// </summary>
    private static PBMessage.GM_GangFB_RankInfo Read(PBMessage.GM_GangFB_RankInfo value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.fbid = source.ReadInt32();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.rank = source.ReadInt32();
                    continue;
                case 3:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string tmp = source.ReadString();
                        // The decoded string is assigned only when it is non-null, so a null
                        // result never clears a rolename that is already set.
                        if(tmp != null) value.rolename = tmp;
                    }
                    continue;
                case 4:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.totalmage = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_RankInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_RankInfo_Request carries fbid alone as field 1, written unconditionally.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_RankInfo_Request value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_RankInfo_Request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_RankInfo_Request), type);
        }
        {
            int tmp = value.fbid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes fbid from field 1; a zero fbid on the wire still arrives as an explicit field,
    /// because the writer never skips it.
    /// </summary>
    private static PBMessage.GM_GangFB_RankInfo_Request Read(PBMessage.GM_GangFB_RankInfo_Request value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.fbid = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Request(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes result as field 1, then each rankinfo as a length-delimited field 2 entry using the
    /// GM_GangFB_RankInfo Write above, so any change to that layout also changes the bytes of these
    /// entries.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_RankInfo_Return value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_RankInfo_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_RankInfo_Return), type);
        }
        {
            int tmp = value.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // A null rankinfo list produces no field 2 at all, so the message is then just result and
        // any extension data.
        if (value.rankinfo != null)
        {
            foreach (global::PBMessage.GM_GangFB_RankInfo rankinfo in value.rankinfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // The element object passed to StartSubItem is not written itself; it only opens
                // the length-prefixed section that the nested Write fills.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rankinfo, dest);
                Write(rankinfo, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes result and any number of field 2 rank entries, in the same pattern as the
    /// FBInfo_Return reader.
    /// </summary>
    private static PBMessage.GM_GangFB_RankInfo_Return Read(PBMessage.GM_GangFB_RankInfo_Return value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.result = source.ReadInt32();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        System.Collections.Generic.List<PBMessage.GM_GangFB_RankInfo> list = value.rankinfo;
                        if(list == null) list = new System.Collections.Generic.List<PBMessage.GM_GangFB_RankInfo>();
                        // The field number read here is always 2, and the inner loop uses it to
                        // collect a run of adjacent rankinfo entries.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            PBMessage.GM_GangFB_RankInfo tmp;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Calls the GM_GangFB_RankInfo Read above with null. Inside the
                            // sub-item, that reader's ReadFieldHeader returns 0 at the element's
                            // length limit, so it stops at the right place.
                            tmp = Read((PBMessage.GM_GangFB_RankInfo)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(tmp);
                        } while(source.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_RankInfo_Return(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_Reward writes objectid as field 1 and number as field 2, both unconditionally. For
    /// example, objectid 3 and number 10 encode as 08 03 10 0A, where 0x10 is (2&lt;&lt;3)|0.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_Reward value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_Reward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_Reward), type);
        }
        {
            int tmp = value.objectid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = value.number;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes objectid and number; an input holding only 10 0A sets number to 10 and leaves
    /// objectid as the object already holds it.
    /// </summary>
    private static PBMessage.GM_GangFB_Reward Read(PBMessage.GM_GangFB_Reward value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_Reward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.objectid = source.ReadInt32();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangFB_Reward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.number = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_Reward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_Reward(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangFB_TakeFight writes damage as field 1, then each reward as a field 2 entry using the
    /// Reward encoding above.
    /// </summary>
    private static void Write(PBMessage.GM_GangFB_TakeFight value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangFB_TakeFight))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangFB_TakeFight), type);
        }
        {
            int tmp = value.damage;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        if (value.rewards != null)
        {
            foreach (global::PBMessage.GM_GangFB_Reward rewards in value.rewards)
            {
                // One reward of (3, 10) is written here as 12 04 08 03 10 0A: the tag, a length of
                // 4, then the four payload bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
                Write(rewards, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes damage and a run of rewards in the same way as the other list readers, creating one
    /// fresh Reward per entry.
    /// </summary>
    private static PBMessage.GM_GangFB_TakeFight Read(PBMessage.GM_GangFB_TakeFight value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangFB_TakeFight(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.damage = source.ReadInt32();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangFB_TakeFight(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        System.Collections.Generic.List<PBMessage.GM_GangFB_Reward> list = value.rewards;
                        if(list == null) list = new System.Collections.Generic.List<PBMessage.GM_GangFB_Reward>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            PBMessage.GM_GangFB_Reward tmp;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each reward entry is decoded by the Reward reader above, bounded by
                            // the sub-item length.
                            tmp = Read((PBMessage.GM_GangFB_Reward)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(tmp);
                        } while(source.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangFB_TakeFight(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangFB_TakeFight(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangInfo writes nine fields in order: gmid (64-bit), rank, name, leaderName, lv,
    /// memberNum, maxMember, badgeId and isApply.
    /// </summary>
    private static void Write(PBMessage.GM_GangInfo value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangInfo), type);
        }
        {
            // gmid uses WriteInt64, so values beyond the int32 range survive; case 1 of the reader
            // must use ReadInt64 to match.
            long tmp = value.gmid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }
        {
            int tmp = value.rank;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // name and leaderName are each skipped when null, in the same way as rolename in the rank
        // message.
        if (value.name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.name, dest);
        }
        if (value.leaderName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.leaderName, dest);
        }
        {
            int tmp = value.lv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = value.memberNum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = value.maxMember;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            int tmp = value.badgeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            // isApply is the only field in this file with a default check. Convert.ToInt32(false)
            // is 0, so field 9 is written only when isApply is nonzero.
            int tmp = value.isApply;
            if (tmp != global::System.Convert.ToInt32(false))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Nine known fields are decoded, each into its own member. Because Write leaves out a zero
    /// isApply, an absent field 9 leaves isApply at whatever value the object already holds.
    /// </summary>
    private static PBMessage.GM_GangInfo Read(PBMessage.GM_GangInfo value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // This matches the Int64 write of gmid; reading it with ReadInt32 instead
                    // would not fit values outside the int32 range.
                    value.gmid = source.ReadInt64();
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.rank = source.ReadInt32();
                    continue;
                case 3:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) value.name = tmp;
                    }
                    continue;
                case 4:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string tmp = source.ReadString();
                        if(tmp != null) value.leaderName = tmp;
                    }
                    continue;
                case 5:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.lv = source.ReadInt32();
                    continue;
                case 6:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.memberNum = source.ReadInt32();
                    continue;
                case 7:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.maxMember = source.ReadInt32();
                    continue;
                case 8:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.badgeId = source.ReadInt32();
                    continue;
                case 9:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // isApply is decoded as a plain int32, so any nonzero value on the wire is
                    // stored as it is, not reduced to 1.
                    value.isApply = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        if(value == null) { value = new PBMessage.GM_GangInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_GangInfoResult writes gangname as field 1, skipped when null, and gangjob as field 2,
    /// written unconditionally, so this message is the one here whose first written field can be
    /// missing.
    /// </summary>
    private static void Write(PBMessage.GM_GangInfoResult value, ProtoBuf.ProtoWriter dest)
    {
        global::System.Type type = value.GetType();
        if (type != typeof(PBMessage.GM_GangInfoResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GangInfoResult), type);
        }
        if (value.gangname != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.gangname, dest);
        }
        {
            int tmp = value.gangjob;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes gangname and gangjob; an input holding only field 2 produces an object whose
    /// gangname is whatever the constructor or the caller set.
    /// </summary>
    private static PBMessage.GM_GangInfoResult Read(PBMessage.GM_GangInfoResult value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(value == null) { value = new PBMessage.GM_GangInfoResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string tmp = source.ReadString();
                        // A null result from ReadString does not overwrite gangname, which follows
                        // the same rule as the other string fields.
                        if(tmp != null) value.gangname = tmp;
                    }
                    continue;
                case 2:
                    if(value == null) { value = new PBMessage.GM_GangInfoResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.gangjob = source.ReadInt32();
                    continue;
                default:
                    if(value == null) { value = new PBMessage.GM_GangInfoResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData(value);
                    continue;
            }
        }
        // With no fields in the input, this still returns a newly created GM_GangInfoResult
        // instead of null.
        if(value == null) { value = new PBMessage.GM_GangInfoResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
}
#pragma warning restore 649, 612
