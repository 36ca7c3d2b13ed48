/*
 * Converts a set of message objects to and from the protobuf wire format, with one static Write
 * and one static Read overload per message type, all on a partial class derived from the
 * protobuf-net TypeModel. Each Write emits known fields in ascending field-number order, then
 * appends any extension data kept on the object. Each Read loops over field headers, fills the
 * matching member, and hands unrecognised fields to the object's extension store. Messages that
 * hold lists of other messages nest calls: the container's Write calls the item's Write inside a
 * StartSubItem/EndSubItem pair, and the container's Read calls the item's Read with a typed null
 * inside the matching reader pair. The static type of each argument picks which overload runs.
 */
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Rebuilds the message from a reader positioned at its first field header. obj is either an
    /// existing instance to merge into or null to have one created. ReadFieldHeader returns 0 at
    /// the end of the message or sub-item, which ends the loop. Fields may arrive in any order, and
    /// a repeated field number simply overwrites the earlier value.
    /// </summary>
    private static PBMessage.GM_RobGoods_ExvInfo_Return Read(PBMessage.GM_RobGoods_ExvInfo_Return obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The instance is created lazily when the first field arrives. NoteObject
                    // registers it with the reader at once, before any member is filled. Every
                    // case repeats this guard because any field can be the first one read.
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    // ReadInt32 decodes the varint body that follows the header. For example, the
                    // bytes 0x08 0x96 0x01 are the header for field 1 with wire type 0, then the
                    // value 150 (0x16 + 1 × 128).
                    obj.m_CostExv = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ReTime = r.ReadInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ReExvCount = r.ReadInt32();
                    break;
                case 4:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_LeftTime = r.ReadInt32();
                    break;
                // Unknown field numbers are not dropped. AppendExtensionData copies the raw field
                // into the object's extension data, so a later Write of the same object can emit
                // it again.
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, such as a zero-length sub-item, never enters the switch. This fallback
        // makes the caller receive a default-valued object instead of null.
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_ExvInfo_Return();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1, 2 and 3 as int32 varints in that order, then any retained extension fields.
    /// This is the item writer used for each entry of the reward list in OpenFlop_Return.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_FlopPosReward obj, ProtoBuf.ProtoWriter w) {
        // Only the exact declared type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype, since this layout covers only the members of the declared type.
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_FlopPosReward)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_FlopPosReward), obj.GetType());
        }
        // Each int is written unconditionally, even when 0, so the output always carries fields 1
        // to 3. With Variant wire type the headers are the single bytes 0x08, 0x10 and 0x18. A
        // negative int32 written this way takes ten bytes as a plain varint.
        int _i_m_Pos = obj.m_Pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Pos, w);
        int _i_m_ObjId = obj.m_ObjId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_ObjId, w);
        int _i_m_ObjNum = obj.m_ObjNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_ObjNum, w);
        // Extension data gathered by an earlier Read of this object is written after the known
        // fields. This keeps unknown fields through a read-modify-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads one reward entry. OpenFlop_Return calls it with a null obj, so each list element gets
    /// its own new instance.
    /// </summary>
    private static PBMessage.GM_RobGoods_FlopPosReward Read(PBMessage.GM_RobGoods_FlopPosReward obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_FlopPosReward();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Pos = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_FlopPosReward();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ObjId = r.ReadInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_FlopPosReward();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ObjNum = r.ReadInt32();
                    break;
                // Any field other than 1 to 3 goes to the extension store rather than failing the
                // read.
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_FlopPosReward();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        // A reward sub-item with no fields still yields an object, so the caller's list gains a
        // default entry rather than a null.
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_FlopPosReward();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes the two int fields 1 and 2 for one goods entry. GoodsInfo_Return's Write also calls
    /// this for each element of its list.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_GoodsInfo obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_GoodsInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_GoodsInfo), obj.GetType());
        }
        int _i_m_pieceId = obj.m_pieceId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_pieceId, w);
        int _i_m_NeedNum = obj.m_NeedNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_NeedNum, w);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads one goods entry. It is called with a typed null from GoodsInfo_Return's Read for each
    /// list element, and it stops when the enclosing sub-item's bytes run out.
    /// </summary>
    private static PBMessage.GM_RobGoods_GoodsInfo Read(PBMessage.GM_RobGoods_GoodsInfo obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_pieceId = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_NeedNum = r.ReadInt32();
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_GoodsInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes two int fields, then the list of goods entries as repeated field 3. Each entry is a
    /// separately length-prefixed message.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_GoodsInfo_Return obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_GoodsInfo_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_GoodsInfo_Return), obj.GetType());
        }
        int _i_m_Result = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Result, w);
        int _i_m_GoodsId = obj.m_GoodsId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_GoodsId, w);
        List<PBMessage.GM_RobGoods_GoodsInfo> _l_m_Info = obj.m_Info;
        // A null list writes nothing for field 3. On the wire this is indistinguishable from an
        // empty list, since both produce no field-3 records.
        if (_l_m_Info != null) {
            List<PBMessage.GM_RobGoods_GoodsInfo>.Enumerator _l_m_InfoEnum = _l_m_Info.GetEnumerator();
            while (_l_m_InfoEnum.MoveNext()) {
                PBMessage.GM_RobGoods_GoodsInfo _l_m_InfoItem = _l_m_InfoEnum.Current;
                // Each element gets its own header with wire type String (length-delimited, header
                // byte 0x1A for field 3). This is the non-packed repeated layout, so two elements
                // produce two separate field-3 records.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, w);
                // StartSubItem opens a length-prefixed section. EndSubItem, given the same token,
                // closes it with the length of whatever the nested Write produced. The pair must
                // bracket exactly one nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(_l_m_InfoItem, w);
                // Overload resolution selects the GoodsInfo Write because the loop variable is
                // typed as that message.
                Write(_l_m_InfoItem, w);
                ProtoBuf.ProtoWriter.EndSubItem(token, w);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads the result and id fields and any number of field-3 goods entries. The entries may be
    /// interleaved with other fields; each run of consecutive field-3 records is consumed by the
    /// inner do/while.
    /// </summary>
    private static PBMessage.GM_RobGoods_GoodsInfo_Return Read(PBMessage.GM_RobGoods_GoodsInfo_Return obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Result = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_GoodsId = r.ReadInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    // Starts from the list already on obj when merging into an existing instance.
                    // A new list is created when that member is null.
                    List<PBMessage.GM_RobGoods_GoodsInfo> _l_m_Info = obj.m_Info;
                    if (_l_m_Info == null) {
                        _l_m_Info = new List<PBMessage.GM_RobGoods_GoodsInfo>();
                    }
                    // Stores the current field number (3) so the loop below can test whether the
                    // next header repeats it.
                    field = r.FieldNumber;
                    do {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes. Because of this, the nested Read's ReadFieldHeader
                        // returns 0 at the element's end. EndSubItem then restores the outer
                        // message's bounds.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(r);
                        // The cast null selects the GoodsInfo Read overload and forces a new
                        // instance per element.
                        PBMessage.GM_RobGoods_GoodsInfo _l_m_InfoItem = Read((PBMessage.GM_RobGoods_GoodsInfo)null, r);
                        ProtoBuf.ProtoReader.EndSubItem(token, r);
                        _l_m_Info.Add(_l_m_InfoItem);
                    } while (r.TryReadFieldHeader(field));
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_GoodsInfo_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_GoodsInfo_Return();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes the single int field 1, always present even when 0, then any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_OpenFlop_Request obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_OpenFlop_Request)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_OpenFlop_Request), obj.GetType());
        }
        int _i_m_Pos = obj.m_Pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Pos, w);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads the single int field. Any other field number is kept as extension data, and an empty
    /// message returns a default instance.
    /// </summary>
    private static PBMessage.GM_RobGoods_OpenFlop_Request Read(PBMessage.GM_RobGoods_OpenFlop_Request obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_OpenFlop_Request();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Pos = r.ReadInt32();
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_OpenFlop_Request();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_OpenFlop_Request();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes field 1 as an int, then each reward entry as a separate length-delimited field-2
    /// record (header byte 0x12). A null reward list is skipped.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_OpenFlop_Return obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_OpenFlop_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_OpenFlop_Return), obj.GetType());
        }
        int _i_m_Count = obj.m_Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Count, w);
        List<PBMessage.GM_RobGoods_FlopPosReward> _l_m_Reward = obj.m_Reward;
        if (_l_m_Reward != null) {
            List<PBMessage.GM_RobGoods_FlopPosReward>.Enumerator _l_m_RewardEnum = _l_m_Reward.GetEnumerator();
            while (_l_m_RewardEnum.MoveNext()) {
                PBMessage.GM_RobGoods_FlopPosReward _l_m_RewardItem = _l_m_RewardEnum.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, w);
                // The token from StartSubItem must be passed to EndSubItem after the nested
                // FlopPosReward Write, so that write's output is framed with its byte length.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(_l_m_RewardItem, w);
                Write(_l_m_RewardItem, w);
                ProtoBuf.ProtoWriter.EndSubItem(token, w);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads field 1 and any number of field-2 reward entries. Each entry is read from its own
    /// length-bounded sub-item through the FlopPosReward Read overload.
    /// </summary>
    private static PBMessage.GM_RobGoods_OpenFlop_Return Read(PBMessage.GM_RobGoods_OpenFlop_Return obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_OpenFlop_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Count = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_OpenFlop_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    List<PBMessage.GM_RobGoods_FlopPosReward> _l_m_Reward = obj.m_Reward;
                    if (_l_m_Reward == null) {
                        _l_m_Reward = new List<PBMessage.GM_RobGoods_FlopPosReward>();
                    }
                    // Saves field number 2 so the do/while keeps reading while consecutive records
                    // carry that same number.
                    field = r.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(r);
                        // Passing a typed null makes the FlopPosReward Read create a fresh object
                        // for each element, including a default one for a zero-length element.
                        PBMessage.GM_RobGoods_FlopPosReward _l_m_RewardItem = Read((PBMessage.GM_RobGoods_FlopPosReward)null, r);
                        ProtoBuf.ProtoReader.EndSubItem(token, r);
                        _l_m_Reward.Add(_l_m_RewardItem);
                    } while (r.TryReadFieldHeader(field));
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_OpenFlop_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_OpenFlop_Return();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes int fields 1 to 4, an optional string as field 5 and an int as field 6, in that
    /// order.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_PlayerInfo obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_PlayerInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_PlayerInfo), obj.GetType());
        }
        int _i_m_RolePos = obj.m_RolePos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_RolePos, w);
        int _i_m_RoleId = obj.m_RoleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_RoleId, w);
        int _i_m_RolePro = obj.m_RolePro;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_RolePro, w);
        int _i_m_RoleLv = obj.m_RoleLv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_RoleLv, w);
        string _s_m_RoleName = obj.m_RoleName;
        // The string is the only optional field. A null value skips field 5 entirely, while an
        // empty string still writes the header followed by a zero length.
        if (_s_m_RoleName != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, w);
            // WriteString writes the length prefix followed by the text bytes under wire type
            // String (header byte 0x2A for field 5).
            ProtoBuf.ProtoWriter.WriteString(_s_m_RoleName, w);
        }
        int _i_m_Probability = obj.m_Probability;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Probability, w);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads the six known fields in any order. An absent field 5 leaves m_RoleName at whatever
    /// value the object already held or was constructed with.
    /// </summary>
    private static PBMessage.GM_RobGoods_PlayerInfo Read(PBMessage.GM_RobGoods_PlayerInfo obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_RolePos = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_RoleId = r.ReadInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_RolePro = r.ReadInt32();
                    break;
                case 4:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_RoleLv = r.ReadInt32();
                    break;
                case 5:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    // The result is assigned only when non-null, so a null from ReadString leaves
                    // the member's previous value in place.
                    string _s_m_RoleName = r.ReadString();
                    if (_s_m_RoleName != null) {
                        obj.m_RoleName = _s_m_RoleName;
                    }
                    break;
                case 6:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    // Field 6 is read as a plain int32; the code applies no range check to it.
                    obj.m_Probability = r.ReadInt32();
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_PlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_PlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes two int fields, 1 and 2, both always present, then any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_QuickRob_Request obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_QuickRob_Request)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_QuickRob_Request), obj.GetType());
        }
        int _i_m_ObjId = obj.m_ObjId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_ObjId, w);
        int _i_m_RolePos = obj.m_RolePos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_RolePos, w);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads the two int fields. Unknown fields go to extension data, and a message without fields
    /// returns a default instance.
    /// </summary>
    private static PBMessage.GM_RobGoods_QuickRob_Request Read(PBMessage.GM_RobGoods_QuickRob_Request obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Request();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ObjId = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Request();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_RolePos = r.ReadInt32();
                    break;
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Request();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_QuickRob_Request();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }

    /// <summary>
    /// Writes eight int32 fields numbered 1 to 8 in order, each always present even when 0, then
    /// any extension data.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_QuickRob_Return obj, ProtoBuf.ProtoWriter w) {
        if (obj.GetType() != typeof(PBMessage.GM_RobGoods_QuickRob_Return)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_QuickRob_Return), obj.GetType());
        }
        int _i_m_Result = obj.m_Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Result, w);
        int _i_m_ObjId = obj.m_ObjId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_ObjId, w);
        int _i_m_ObjNum = obj.m_ObjNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_ObjNum, w);
        int _i_m_Exp = obj.m_Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Exp, w);
        int _i_m_Gold = obj.m_Gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_Gold, w);
        int _i_m_SubExv = obj.m_SubExv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_SubExv, w);
        // Fields 7 and 8 are carried as int32 varints rather than bools, so any int value
        // round-trips unchanged.
        int _i_m_iswin = obj.m_iswin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_iswin, w);
        int _i_m_isget = obj.m_isget;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, w);
        ProtoBuf.ProtoWriter.WriteInt32(_i_m_isget, w);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, w);
    }

    /// <summary>
    /// Reads up to eight int fields in any order. A field missing from the input keeps the value
    /// already on obj, or the default on a new instance.
    /// </summary>
    private static PBMessage.GM_RobGoods_QuickRob_Return Read(PBMessage.GM_RobGoods_QuickRob_Return obj, ProtoBuf.ProtoReader r) {
        int field;
        while ((field = r.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Result = r.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ObjId = r.ReadInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_ObjNum = r.ReadInt32();
                    break;
                case 4:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Exp = r.ReadInt32();
                    break;
                case 5:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_Gold = r.ReadInt32();
                    break;
                case 6:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_SubExv = r.ReadInt32();
                    break;
                case 7:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_iswin = r.ReadInt32();
                    break;
                case 8:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    obj.m_isget = r.ReadInt32();
                    break;
                // Field numbers above 8, or any other unrecognised number, are preserved as
                // extension data.
                default:
                    if (obj == null) {
                        obj = new PBMessage.GM_RobGoods_QuickRob_Return();
                        ProtoBuf.ProtoReader.NoteObject(obj, r);
                    }
                    r.AppendExtensionData(obj);
                    break;
            }
        }
        // As in every Read here, an input with no fields still returns a non-null default object.
        if (obj == null) {
            obj = new PBMessage.GM_RobGoods_QuickRob_Return();
            ProtoBuf.ProtoReader.NoteObject(obj, r);
        }
        return obj;
    }
}
