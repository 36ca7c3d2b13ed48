/*
 * Hand-written protobuf-net serialization for several GM messages: goods and piece rob requests,
 * role delete request and return, role entry info, and role gang change. Each Write checks the
 * exact runtime type, then emits every known field as a numbered wire header followed by its
 * value. Each Read loops over incoming field headers and dispatches on the field number, creating
 * the target object on first use and registering it with the reader. Nested messages go through
 * another Write or Read overload, always bracketed by a matched StartSubItem/EndSubItem pair.
 * Unknown fields are kept as extension data on read and written back at the end of each Write, so
 * they survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes the single goods id as field 1 with varint wire type, even when it is zero. For
    /// example, m_GoodsId = 150 produces the tag byte 0x08 (field 1 shifted left three bits, wire
    /// type 0) followed by the varint bytes 0x96 0x01.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoods_Request instance, ProtoWriter writer)
    {
        // The type comparison is exact, so a subclass instance is also rejected here. The field
        // layout written below only covers this type's own members, so a subclass's extra state
        // would otherwise be silently dropped.
        if (instance.GetType() != typeof(PBMessage.GM_RobGoods_Request))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoods_Request), instance.GetType());
        }
        int goodsId = instance.m_GoodsId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goodsId, writer);
        // Extension data is appended after the known fields. Unknown fields that an earlier Read
        // stored on this instance therefore reach the output unchanged.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Merges into the given instance, or builds a new one when instance is null. ReadFieldHeader
    /// returns 0 at the end of the stream or the current sub-message, which ends the loop. A
    /// repeated field 1 simply overwrites, so the last value wins.
    /// </summary>
    private static PBMessage.GM_RobGoods_Request Read(PBMessage.GM_RobGoods_Request instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives. NoteObject
                        // registers it with the reader before any field is assigned, so
                        // protobuf-net's reference tracking sees the same object that is being
                        // filled.
                        if (instance == null)
                        {
                            PBMessage.GM_RobGoods_Request created = new PBMessage.GM_RobGoods_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.m_GoodsId = value;
                        break;
                    }
                // Any field number other than 1 is not dropped. It is stored on the instance as
                // extension data so the Write above can emit it again.
                default:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RobGoods_Request created = new PBMessage.GM_RobGoods_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // When the input holds no fields at all, the loop never runs and instance may still be
        // null here. Creating it at this point means the method never returns null; an empty
        // message yields an object with default values.
        if (instance == null)
        {
            PBMessage.GM_RobGoods_Request created = new PBMessage.GM_RobGoods_Request();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Same layout as the goods request: the piece id goes out as field 1 varint, unconditionally,
    /// so a zero id still costs two bytes on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_RobGoodsPiece_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_RobGoodsPiece_Request))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RobGoodsPiece_Request), instance.GetType());
        }
        // m_PieceId is the only declared field of this message. Everything else written comes from
        // extension data.
        int pieceId = instance.m_PieceId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(pieceId, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Mirrors the goods request reader. Field 1 sets m_PieceId, and every other field number is
    /// kept as extension data.
    /// </summary>
    private static PBMessage.GM_RobGoodsPiece_Request Read(PBMessage.GM_RobGoodsPiece_Request instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RobGoodsPiece_Request created = new PBMessage.GM_RobGoodsPiece_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.m_PieceId = value;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RobGoodsPiece_Request created = new PBMessage.GM_RobGoodsPiece_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The instance must exist before this call, because the extension data is
                        // stored on the object itself. That is why the null check is repeated in
                        // every case.
                        reader.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Guarantees a non-null result for empty input, as in the other readers.
        if (instance == null)
        {
            PBMessage.GM_RobGoodsPiece_Request created = new PBMessage.GM_RobGoodsPiece_Request();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// accountid (field 1) and roleID (field 2) are always written. The GMLogServerInfo in m_info
    /// is written as field 3 only when it is non-null, so an absent info simply leaves no field 3
    /// on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_RoleDelete_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_RoleDelete_Request))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleDelete_Request), instance.GetType());
        }
        int accountId = instance.accountid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(accountId, writer);
        int roleId = instance.roleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        PBMessage.GMLogServerInfo serverInfo = instance.m_info;
        if (serverInfo == null)
        {
        }
        else
        {
            // WireType.String here means length-delimited, the protobuf wire type shared by
            // strings and embedded messages, not that the content is text.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // StartSubItem opens a length-prefixed block and returns a token. The nested Write
            // call resolves to the GMLogServerInfo overload, and EndSubItem uses the same token to
            // close the block. The three calls must stay in this order and be paired one to one.
            SubItemToken token = ProtoWriter.StartSubItem(serverInfo, writer);
            Write(serverInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads fields 1 and 2 as varints and field 3 as an embedded GMLogServerInfo. Every other
    /// number goes to extension data.
    /// </summary>
    private static PBMessage.GM_RoleDelete_Request Read(PBMessage.GM_RoleDelete_Request instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Request created = new PBMessage.GM_RoleDelete_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.accountid = value;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Request created = new PBMessage.GM_RoleDelete_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.roleID = value;
                        break;
                    }
                // Field 3 is an embedded message. The reader must be inside the sub-item bounds
                // while the nested Read runs, so the nested reader stops at the end of the block
                // instead of consuming the outer message's fields.
                case 3:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Request created = new PBMessage.GM_RoleDelete_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The current m_info is passed in so a repeated field 3 merges into the
                        // existing object instead of replacing it. This follows protobuf's rule
                        // that repeated embedded messages merge.
                        PBMessage.GMLogServerInfo existing = instance.m_info;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBMessage.GMLogServerInfo serverInfo = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The assignment is guarded, so a null result never overwrites an existing
                        // m_info.
                        if (serverInfo != null)
                        {
                            instance.m_info = serverInfo;
                        }
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Request created = new PBMessage.GM_RoleDelete_Request();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            PBMessage.GM_RoleDelete_Request created = new PBMessage.GM_RoleDelete_Request();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// The return message carries only the result code as field 1, always written as a varint, so a
    /// zero result is still present on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_RoleDelete_Return instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_RoleDelete_Return))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleDelete_Return), instance.GetType());
        }
        int result = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads the result from field 1. Other fields are preserved as extension data, and empty input
    /// still yields a non-null object.
    /// </summary>
    private static PBMessage.GM_RoleDelete_Return Read(PBMessage.GM_RoleDelete_Return instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Return created = new PBMessage.GM_RoleDelete_Return();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.result = value;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleDelete_Return created = new PBMessage.GM_RoleDelete_Return();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            PBMessage.GM_RoleDelete_Return created = new PBMessage.GM_RoleDelete_Return();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Field 2 is never written. Fields 1, 8, 9, 11, 14 and 15 are always emitted. Most other
    /// scalar fields are skipped when zero, and the three int lists and the battle role list are
    /// written as repeated, unpacked entries. A field skipped here is simply absent, so on read the
    /// target keeps whatever value it already had.
    /// </summary>
    private static void Write(PBMessage.GM_RoleEntryInfo instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_RoleEntryInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleEntryInfo), instance.GetType());
        }
        int id = instance.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        string name = instance.name;
        // Only null skips the name. An empty string is still written as field 3 with length zero,
        // unlike gangName and petName below, which also skip the empty string.
        if (name == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int standPoint = instance.standPoint;
        // Zero is the only skipped value. A negative standPoint such as -1 is still written, and
        // as an int32 varint it is sign-extended to ten bytes.
        if (standPoint == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(standPoint, writer);
        }
        int typeId = instance.typeId;
        if (typeId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(typeId, writer);
        }
        // Both null and empty gang names leave field 6 out entirely. A reader therefore cannot
        // tell the two apart and keeps its existing gangName.
        string gangName = instance.gangName;
        if (gangName == null)
        {
        }
        else if (gangName == "")
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(gangName, writer);
        }
        // titleId, like the other zero-checked ints, is omitted at zero.
        int titleId = instance.titleId;
        if (titleId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(titleId, writer);
        }
        // Positions use the Fixed32 wire type, so each float takes exactly four bytes after its
        // header. Both coordinates are written even at 0.0, because no zero check guards them.
        float posX = instance.posX;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(posX, writer);
        float posY = instance.posy;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(posY, writer);
        // rideId is skipped at zero, so a role with no ride id set adds nothing for field 10.
        int rideId = instance.rideId;
        if (rideId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rideId, writer);
        }
        // moveSpeed has no zero check, unlike its neighbours, so field 11 is present in every
        // output.
        int moveSpeed = instance.moveSpeed;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(moveSpeed, writer);
        // equipId follows the same zero-skip rule as rideId.
        int equipId = instance.equipId;
        if (equipId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(equipId, writer);
        }
        // Each battle role becomes its own field 13 entry, holding a length-delimited sub-message.
        // A null list writes nothing, and an empty list also writes nothing because the loop body
        // never runs.
        List<PBMessage.GM_BattleRoleInfo> fullInfo = instance.fullInfo;
        if (fullInfo == null)
        {
        }
        else
        {
            foreach (PBMessage.GM_BattleRoleInfo battleRole in fullInfo)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                // One token per element: each sub-message is opened and closed before the next
                // header is written, so entries never nest inside each other.
                SubItemToken token = ProtoWriter.StartSubItem(battleRole, writer);
                Write(battleRole, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // sceneID (14) and type (15) are written unconditionally, like id and moveSpeed.
        int sceneId = instance.sceneID;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sceneId, writer);
        int type = instance.type;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        // Repeated ints are written unpacked, with a header before every value. Field 16's tag is
        // 16 shifted left three bits, which is 128 and encodes as 0x80 0x01. A list [3, 5]
        // therefore becomes 0x80 0x01 0x03 0x80 0x01 0x05.
        List<int> fashionInfo = instance.fashionInfo;
        if (fashionInfo == null)
        {
        }
        else
        {
            foreach (int fashion in fashionInfo)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fashion, writer);
            }
        }
        // skillData uses the same unpacked layout under field 17, so the header cost grows with
        // each element.
        List<int> skillData = instance.skillData;
        if (skillData == null)
        {
        }
        else
        {
            foreach (int skill in skillData)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill, writer);
            }
        }
        // summonerId and summonerType are both zero-skipped, as fields 18 and 19.
        int summonerId = instance.summonerId;
        if (summonerId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(summonerId, writer);
        }
        int summonerType = instance.summonerType;
        if (summonerType == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(summonerType, writer);
        }
        // existsTime is field 20 and is written only when non-zero.
        int existsTime = instance.existsTime;
        if (existsTime == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(existsTime, writer);
        }
        // viplv is written as field 21 only when non-zero. A reader that finds field 21 absent
        // keeps its prior value.
        int vipLevel = instance.viplv;
        if (vipLevel == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vipLevel, writer);
        }
        // petTypeID (22) and equiplevel (23) follow the same zero-skip rule.
        int petTypeId = instance.petTypeID;
        if (petTypeId == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(petTypeId, writer);
        }
        int equipLevel = instance.equiplevel;
        if (equipLevel == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(equipLevel, writer);
        }
        // petName, like gangName, skips both null and empty strings.
        string petName = instance.petName;
        if (petName == null)
        {
        }
        else if (petName == "")
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            ProtoWriter.WriteString(petName, writer);
        }
        // skillLevel is unpacked under field 25, one header per level.
        List<int> skillLevel = instance.skillLevel;
        if (skillLevel == null)
        {
        }
        else
        {
            foreach (int level in skillLevel)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
        }
        // The remaining ints, fields 26 through 29, are each omitted at zero.
        int topFightData = instance.topFightData;
        if (topFightData == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(topFightData, writer);
        }
        int petAdvance = instance.petadvance;
        if (petAdvance == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteInt32(petAdvance, writer);
        }
        int equipProperty = instance.equipproperty;
        if (equipProperty == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(equipProperty, writer);
        }
        int equipEnchant = instance.equipenchant;
        if (equipEnchant == 0)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
            ProtoWriter.WriteInt32(equipEnchant, writer);
        }
        // Unknown fields are written last, after field 29. A stored field 2 or a number above 29
        // kept from an earlier read therefore comes back at the end of the output.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Each case number matches the Write above. Scalar cases overwrite, string cases keep the old
    /// value when ReadString yields null, and list cases accept both packed and unpacked encodings.
    /// A field that is absent from the input leaves the corresponding member untouched.
    /// </summary>
    private static PBMessage.GM_RoleEntryInfo Read(PBMessage.GM_RoleEntryInfo instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.id = value;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The null check keeps an existing name in place if no string is produced.
                        // A zero-length string still replaces it with "".
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            instance.name = text;
                        }
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.standPoint = value;
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.typeId = value;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The same null guard as for name applies to gangName in field 6.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            instance.gangName = text;
                        }
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.titleId = value;
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // ReadSingle consumes the four Fixed32 bytes that the Write side emits for
                        // posX.
                        float value = reader.ReadSingle();
                        instance.posX = value;
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // The posy read mirrors posX, for field 9.
                        float value = reader.ReadSingle();
                        instance.posy = value;
                        break;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.rideId = value;
                        break;
                    }
                case 11:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.moveSpeed = value;
                        break;
                    }
                case 12:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.equipId = value;
                        break;
                    }
                case 13:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // All consecutive field 13 entries are read in one pass through this case,
                        // rather than one entry per outer loop iteration.
                        List<PBMessage.GM_BattleRoleInfo> list = instance.fullInfo;
                        if (list == null)
                        {
                            list = new List<PBMessage.GM_BattleRoleInfo>();
                        }
                        // The current field number is captured so TryReadFieldHeader only consumes
                        // the next header when it is also field 13. Any other header is left in
                        // place for the outer loop to dispatch.
                        int currentField = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh GM_BattleRoleInfo
                            // for each entry, so list elements never share an object.
                            PBMessage.GM_BattleRoleInfo battleRole = Read((PBMessage.GM_BattleRoleInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(battleRole);
                        }
                        while (reader.TryReadFieldHeader(currentField));
                        break;
                    }
                case 14:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.sceneID = value;
                        break;
                    }
                case 15:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.type = value;
                        break;
                    }
                case 16:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        List<int> list = instance.fashionInfo;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // protobuf allows repeated scalars either unpacked (one varint per header,
                        // as this file writes them) or packed (one length-delimited block). The
                        // wire type of the header tells which one arrived.
                        if (reader.WireType != WireType.String)
                        {
                            // Unpacked case: after the first value, TryReadFieldHeader keeps
                            // reading while the following headers are field 16. For 0x80 0x01 0x03
                            // 0x80 0x01 0x05 the loop adds 3, then 5.
                            int currentField = reader.FieldNumber;
                            do
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(currentField));
                        }
                        else
                        {
                            // Packed case: a single length-delimited block holds the varints back
                            // to back. HasSubValue stays true until the block's end, so packed 3
                            // and 5 arrive as 0x82 0x01 0x02 0x03 0x05 and add the same two items.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
                case 17:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        List<int> list = instance.skillData;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // skillData accepts the same two encodings as fashionInfo, keyed on the
                        // wire type of field 17.
                        if (reader.WireType != WireType.String)
                        {
                            int currentField = reader.FieldNumber;
                            do
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(currentField));
                        }
                        else
                        {
                            // The packed block must be closed with EndSubItem before the outer
                            // loop reads its next header.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
                case 18:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.summonerId = value;
                        break;
                    }
                case 19:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.summonerType = value;
                        break;
                    }
                case 20:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.existsTime = value;
                        break;
                    }
                case 21:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.viplv = value;
                        break;
                    }
                case 22:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.petTypeID = value;
                        break;
                    }
                case 23:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.equiplevel = value;
                        break;
                    }
                case 24:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        // ReadString for field 24; a null result leaves petName as it was.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            instance.petName = text;
                        }
                        break;
                    }
                case 25:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        List<int> list = instance.skillLevel;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // skillLevel, field 25, is decoded through the same packed or unpacked
                        // branch as the other int lists.
                        if (reader.WireType != WireType.String)
                        {
                            int currentField = reader.FieldNumber;
                            do
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(currentField));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                int item = reader.ReadInt32();
                                list.Add(item);
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    }
                case 26:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.topFightData = value;
                        break;
                    }
                case 27:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.petadvance = value;
                        break;
                    }
                case 28:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.equipproperty = value;
                        break;
                    }
                case 29:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        int value = reader.ReadInt32();
                        instance.equipenchant = value;
                        break;
                    }
                // This case also receives field 2, which this type has no member for, and any
                // number above 29. All of them are kept as extension data rather than skipped.
                default:
                    {
                        if (instance == null)
                        {
                            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
                            ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        reader.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // An input with no fields yields a freshly created, registered object instead of null.
        if (instance == null)
        {
            PBMessage.GM_RoleEntryInfo created = new PBMessage.GM_RoleEntryInfo();
            ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// id (field 1) and type (field 2) are always written as varints. gangName is skipped only when
    /// null, so an empty name still produces a zero-length field 3.
    /// </summary>
    private static void Write(PBMessage.GM_RoleGangChange instance, ProtoWriter writer)
    {
        // As in every Write here, only the exact GM_RoleGangChange type passes. Any derived type
        // is handed to ThrowUnexpectedSubtype before anything is written.
        if (instance.GetType() != typeof(PBMessage.GM_RoleGangChange))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleGangChange), instance.GetType());
        }
        int id = instance.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        int type = instance.type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        string gangName = instance.gangName;
        if (gangName == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(gangName, writer);
        }
        // Extension data goes last, after field 3, so any unknown fields stored on the instance
        // follow the known ones.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
