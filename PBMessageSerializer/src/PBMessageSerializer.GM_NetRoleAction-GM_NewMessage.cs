public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the 15 known fields of a role-action message in ascending field-number order, then
    /// any retained unknown fields. Fields 1 to 10 are always emitted, even when zero. Fields 11 to
    /// 15 are omitted when they hold their default, so a reader sees no header for them at all.
    /// </summary>
    private static void Write(PBMessage.GM_NetRoleAction instance, ProtoBuf.ProtoWriter dest)
    {
        // The type must match exactly. A derived instance would carry members this method cannot
        // write, so it is rejected with an exception before any byte reaches dest.
        if (instance.GetType() != typeof(PBMessage.GM_NetRoleAction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NetRoleAction), instance.GetType());
        {
            // Each field is a header followed by a value. For field 1 with Variant wire type the
            // header is (1 << 3) | 0 = 0x08. An id of 150 then encodes as the varint bytes 0x96
            // 0x01, which makes three bytes in total.
            var tmp = instance.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.motionType;
            // Int32 values go out as Variant even when negative. Under protobuf varint rules a
            // negative int such as -1 is sign-extended to 64 bits and costs ten bytes, while small
            // non-negative values cost one or two.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.motionState;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.posX;
            // Floats use Fixed32, so posX, posY, vecX and vecY each take exactly a one-byte header
            // plus four little-endian bytes, whatever their value, zero included.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
        }

        {
            var tmp = instance.posY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
        }

        {
            var tmp = instance.vecX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
        }

        {
            var tmp = instance.vecY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
        }

        {
            var tmp = instance.time;
            // time is a 64-bit value written as a Variant. The reader must use ReadInt64 for field
            // 8, or values beyond the int range would not fit.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }

        {
            var tmp = instance.sceneID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.type;
            // This is the last unconditional field. Up to here every field is written even when it
            // holds 0, so a receiver always gets an explicit value for fields 1 to 10.
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.fbid;
            // Zero is skipped for the unsigned fields 11 to 14. On read, a missing field leaves
            // the target at whatever it already held. A freshly created object holds 0, so a value
            // of 0 still round-trips as 0.
            if (tmp != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                // The field 11 header is (11 << 3) | 0 = 88. The value is an unsigned varint, so a
                // value like 300 takes two bytes: 0xAC 0x02.
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
            }

        }
        {
            var tmp = instance.hp;
            // This uses the same default-skip rule as fbid. An hp of 0 produces no bytes at all
            // for field 12.
            if (tmp != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
            }

        }
        {
            var tmp = instance.hpnow;
            if (tmp != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
            }

        }
        {
            // This follows the same rule as the fields above. A professionalid of 0 is not
            // written, and the reader keeps its existing value.
            var tmp = instance.professionalid;
            if (tmp != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
            }

        }
        {
            var tmp = instance.name;
            // Both null and the empty string are skipped for name. An empty name therefore reads
            // back as whatever the target already held, not as an explicit empty string.
            if (tmp != null && tmp != "")
            {
                // String wire type means length-delimited. The header is (15 << 3) | 2 = 122,
                // followed by the UTF-8 byte length as a varint and then the bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }

        }

        // Unknown fields captured by an earlier Read are written back after the known ones. This
        // lets a message pass through this code without losing fields it does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fills instance from source field by field and returns it. When instance is null, an object
    /// is created on the first header, or at the end if there are none. When instance is non-null,
    /// decoded fields overwrite its members and everything absent keeps its current value, so the
    /// call merges into an existing object.
    /// </summary>
    private static PBMessage.GM_NetRoleAction Read(PBMessage.GM_NetRoleAction instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
        // the loop. Fields may arrive in any order, not only the order Write uses.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily inside each case, so whichever field
                        // arrives first triggers creation. Each later case then sees a non-null
                        // instance and skips this block.
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            // The new object is registered with the reader before any member is
                            // filled. This keeps the reader's bookkeeping of created objects in
                            // step with what it hands back.
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        // If field 1 appears more than once in the stream, each occurrence
                        // overwrites the previous one, so the last value wins.
                        instance.id = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.motionType = tmp2;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.motionState = tmp2;
                    }
                    break;
                case 4:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        // ReadSingle consumes exactly four bytes. This matches the Fixed32 wire
                        // type that Write uses for posX.
                        float tmp2 = source.ReadSingle();
                        instance.posX = tmp2;
                    }
                    break;
                case 5:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        float tmp2 = source.ReadSingle();
                        instance.posY = tmp2;
                    }
                    break;
                case 6:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        float tmp2 = source.ReadSingle();
                        instance.vecX = tmp2;
                    }
                    break;
                case 7:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        float tmp2 = source.ReadSingle();
                        instance.vecY = tmp2;
                    }
                    break;
                case 8:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        long tmp2 = source.ReadInt64();
                        // The value is read as a 64-bit varint to match WriteInt64 on the writing
                        // side. The full range of time survives the round trip.
                        instance.time = tmp2;
                    }
                    break;
                case 9:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.sceneID = tmp2;
                    }
                    break;
                case 10:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.type = tmp2;
                    }
                    break;
                case 11:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        uint tmp2 = source.ReadUInt32();
                        // The value is read as unsigned, matching WriteUInt32 for field 11. If
                        // this field is absent from the stream, fbid keeps its prior value.
                        instance.fbid = tmp2;
                    }
                    break;
                case 12:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        uint tmp2 = source.ReadUInt32();
                        instance.hp = tmp2;
                    }
                    break;
                case 13:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        uint tmp2 = source.ReadUInt32();
                        instance.hpnow = tmp2;
                    }
                    break;
                case 14:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        uint tmp2 = source.ReadUInt32();
                        instance.professionalid = tmp2;
                    }
                    break;
                case 15:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        string tmp2 = source.ReadString();
                        // A null from ReadString is ignored, so name keeps its prior value rather
                        // than being cleared.
                        if (tmp2 != null)
                            instance.name = tmp2;
                    }
                    break;
                // Any field number not listed above lands here, including fields added by a newer
                // sender.
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NetRoleAction();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        // The unknown field's bytes are stored on the instance instead of being
                        // discarded. The Write method for this type later appends them unchanged.
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // An empty stream never enters the loop body. An object is still created here, so the
        // caller never receives null.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NetRoleAction();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes a store-buy request as two unconditional Int32 varint fields, 1 and 2, followed by
    /// any retained unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_NewGangStoreBuy_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewGangStoreBuy_Request))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewGangStoreBuy_Request), instance.GetType());
        {
            // Field 1 is written even when it is 0. The reader therefore always gets an explicit
            // m_ObjPos value, never an inherited one.
            var tmp = instance.m_ObjPos;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_ObjId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        // Unknown fields kept from a previous Read follow the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a store-buy request, creating the instance on the first header if the caller passed
    /// null. Fields absent from the stream keep the values already on the instance.
    /// </summary>
    private static PBMessage.GM_NewGangStoreBuy_Request Read(PBMessage.GM_NewGangStoreBuy_Request instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 maps to m_ObjPos, and field 2 below maps to m_ObjId, mirroring the
                // numbers Write uses.
                case 1:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Request();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_ObjPos = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Request();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_ObjId = tmp2;
                    }
                    break;
                // Any other field number is kept as extension data, so it survives a later Write
                // of this object.
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Request();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // An empty payload still yields a new, registered instance with default members.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewGangStoreBuy_Request();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes a store-buy reply as four unconditional Int32 fields, 1 to 4, then any retained
    /// unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_NewGangStoreBuy_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewGangStoreBuy_Return))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewGangStoreBuy_Return), instance.GetType());
        {
            // m_Result is always emitted, so a result of 0 appears on the wire as an explicit
            // header 0x08 followed by 0x00.
            var tmp = instance.m_Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objpos;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objbuy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a store-buy reply into instance. The instance is created on demand, repeated fields
    /// resolve as last one wins, and unlisted fields are preserved as extension data.
    /// </summary>
    private static PBMessage.GM_NewGangStoreBuy_Return Read(PBMessage.GM_NewGangStoreBuy_Return instance, ProtoBuf.ProtoReader source)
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
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_Result = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objpos = tmp2;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objid = tmp2;
                    }
                    break;
                case 4:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objbuy = tmp2;
                    }
                    break;
                // Field numbers other than 1 to 4 are kept rather than skipped, so they can be
                // written back unchanged.
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // When no field headers were present, a default reply object is still returned instead of
        // null.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewGangStoreBuy_Return();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes store info as three unconditional Int32 fields, then each element of m_ObjInfo as a
    /// nested message under field 4, then any retained unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_NewGangStoreInfo_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewGangStoreInfo_Return))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewGangStoreInfo_Return), instance.GetType());
        {
            var tmp = instance.m_CostDiamond;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_lefttime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_ObjInfo;
            // A null list writes nothing for field 4. An empty list also writes nothing, because
            // the loop body never runs.
            if (tmp != null)
            {
                var tmp2 = tmp;
                foreach (var tmp3 in tmp2)
                {
                    // Each element gets its own field 4 header with String wire type, so the list
                    // is encoded as repeated length-delimited entries rather than one packed
                    // block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a nested, length-delimited region. EndSubItem closes it,
                    // and the writer then places the byte length of everything written in between
                    // ahead of the element's bytes.
                    ProtoBuf.SubItemToken tmp4 = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
                    // This calls the element overload, which writes the element's seven fields
                    // inside the sub-item opened just above.
                    Write(tmp3, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tmp4, dest);
                }

            }

        }

        // Retained unknown fields are written after the list, so they follow every field 4 entry.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads store info. The scalar fields overwrite members, and field 4 entries are decoded as
    /// nested item messages and added to a list.
    /// </summary>
    private static PBMessage.GM_NewGangStoreInfo_Return Read(PBMessage.GM_NewGangStoreInfo_Return instance, ProtoBuf.ProtoReader source)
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
                            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_CostDiamond = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_lefttime = tmp2;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_count = tmp2;
                    }
                    break;
                // Field 4 carries one nested item per occurrence. A single pass through this case
                // can consume a whole consecutive run of them.
                case 4:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        // The instance's existing list is reused when present, so decoded elements
                        // are appended after any it already holds.
                        System.Collections.Generic.List<PBMessage.GM_NewGangStoreObjInfo> tmp2 = instance.m_ObjInfo;
                        if (tmp2 == null)
                        {
                            tmp2 = new System.Collections.Generic.List<PBMessage.GM_NewGangStoreObjInfo>();
                        }

                        // The current field number is remembered so the loop below can detect
                        // further occurrences of the same field.
                        int tmp3 = source.FieldNumber;
                        // A do-while is used because the header for the first element has already
                        // been read by the outer loop. At least one element is always decoded
                        // here.
                        do
                        {
                            System.Collections.Generic.List<PBMessage.GM_NewGangStoreObjInfo> tmp4 = tmp2;
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to that many bytes. The nested Read then stops at the element's end
                            // instead of running into the following fields.
                            ProtoBuf.SubItemToken tmp5 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the element overload create a fresh object for
                            // every entry, so no two list entries share an instance.
                            var tmp6 = Read((PBMessage.GM_NewGangStoreObjInfo)null, source);
                            // EndSubItem restores the outer message's limit. It must be paired
                            // with the token from StartSubItem before the next header is read.
                            ProtoBuf.ProtoReader.EndSubItem(tmp5, source);
                            // TryReadFieldHeader in the loop condition consumes the next header
                            // only if it carries the same field number. Any other header stays
                            // unread for the outer loop to handle.
                            tmp4.Add(tmp6);
                        } while (source.TryReadFieldHeader(tmp3));
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // An empty payload produces an instance with default scalars and whatever list the
        // constructor provides.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewGangStoreInfo_Return();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes one store item as seven unconditional Int32 fields, 1 to 7, then any retained unknown
    /// fields. It is called once per list entry by the store-info writer, inside a sub-item.
    /// </summary>
    private static void Write(PBMessage.GM_NewGangStoreObjInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewGangStoreObjInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewGangStoreObjInfo), instance.GetType());
        {
            var tmp = instance.m_objpos;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objbuy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objectid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_objectnum;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_price;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.m_costid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        // Unknown fields captured for this item are written after field 7, still inside the
        // enclosing sub-item.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads one store item. When it is called for a list entry, instance is null and the reader is
    /// already limited to the entry's bytes, so the loop ends at the entry boundary.
    /// </summary>
    private static PBMessage.GM_NewGangStoreObjInfo Read(PBMessage.GM_NewGangStoreObjInfo instance, ProtoBuf.ProtoReader source)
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
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objpos = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objid = tmp2;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objbuy = tmp2;
                    }
                    break;
                // Field 4 maps to m_objectid, which is distinct from m_objid on field 2. The
                // numbers must stay paired exactly as Write emits them.
                case 4:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objectid = tmp2;
                    }
                    break;
                case 5:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_objectnum = tmp2;
                    }
                    break;
                case 6:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_price = tmp2;
                    }
                    break;
                case 7:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_costid = tmp2;
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        // Fields this code does not know are stored on the item, so re-serializing
                        // the list keeps them.
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // An entry whose length prefix was 0 has no fields. This block still creates an object, so
        // the list never receives null from this path.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewGangStoreObjInfo();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes a single-field reply. m_Result is always written as field 1, followed by any retained
    /// unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_NewGangStoreRe_Return instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewGangStoreRe_Return))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewGangStoreRe_Return), instance.GetType());
        {
            var tmp = instance.m_Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the single-field reply. Field 1 sets m_Result, anything else is preserved as extension
    /// data, and the instance is created on demand.
    /// </summary>
    private static PBMessage.GM_NewGangStoreRe_Return Read(PBMessage.GM_NewGangStoreRe_Return instance, ProtoBuf.ProtoReader source)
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
                            var tmp = new PBMessage.GM_NewGangStoreRe_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        instance.m_Result = tmp2;
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewGangStoreRe_Return();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // Even an empty stream yields an instance, so callers can read m_Result without a null
        // check.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewGangStoreRe_Return();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

    /// <summary>
    /// Writes a message record: a 64-bit id, optional content, an Int32 tag and optional send_time,
    /// then retained unknown fields.
    /// </summary>
    private static void Write(PBMessage.GM_NewMessage instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewMessage))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewMessage), instance.GetType());
        {
            var tmp = instance.id;
            // Unlike the role-action id, this id is written with WriteInt64. The reader must use
            // ReadInt64 for field 1 of this type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }

        {
            var tmp = instance.content;
            // Only null is skipped here. An empty string is written as header 0x12 and length 0,
            // so the reader receives an explicit empty content.
            if (tmp != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }

        }

        {
            var tmp = instance.tag;
            // tag is unconditional, so a tag of 0 is still sent as an explicit field 3.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }

        {
            var tmp = instance.send_time;
            // send_time is a string, not a numeric time. As with content, only null is omitted,
            // and an empty string is sent with a zero length.
            if (tmp != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }

        }

        // Retained unknown fields are written last, after send_time.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a message record into instance, creating it on the first header if null. Absent fields
    /// keep their prior values, and repeated fields resolve as last one wins.
    /// </summary>
    private static PBMessage.GM_NewMessage Read(PBMessage.GM_NewMessage instance, ProtoBuf.ProtoReader source)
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
                            var tmp = new PBMessage.GM_NewMessage();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        long tmp2 = source.ReadInt64();
                        instance.id = tmp2;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewMessage();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        string tmp2 = source.ReadString();
                        // A null read leaves content untouched. An empty string from the stream
                        // does replace it, because only null is filtered.
                        if (tmp2 != null)
                            instance.content = tmp2;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewMessage();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        int tmp2 = source.ReadInt32();
                        // The tag is read as a plain Int32 varint, mirroring WriteInt32 on the
                        // write side.
                        instance.tag = tmp2;
                    }
                    break;
                case 4:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewMessage();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        string tmp2 = source.ReadString();
                        // This uses the same rule as content. Only a non-null string replaces
                        // send_time.
                        if (tmp2 != null)
                            instance.send_time = tmp2;
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            var tmp = new PBMessage.GM_NewMessage();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        // Unknown field numbers are kept on the record for a later Write.
                        source.AppendExtensionData(instance);
                    }
                    break;
            }

        }
        // When no headers are present, a new default record is created and registered, so the
        // method never returns null.
        if (instance == null)
        {
            var tmp = new PBMessage.GM_NewMessage();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }

        return instance;
    }

}
