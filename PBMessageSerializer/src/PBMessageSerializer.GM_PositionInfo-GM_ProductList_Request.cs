/*
 * Encodes and decodes seven PBMessage types in the protocol buffers wire format, as pairs of
 * private static Write and Read overloads on the PBMessageSerializer type model. Each Write checks
 * the exact runtime type and writes its fields in ascending field-number order, each as a header
 * followed by a value. It then appends any unrecognised fields kept from an earlier read. Each
 * Read loops over field headers until the reader reports the end of the current message. It
 * creates the instance on the first field, registers it with the reader, and returns an empty
 * instance when no field arrives. GM_ProductList nests GM_Product, so its pair calls the
 * GM_Product pair inside sub-item tokens that give each entry a length prefix.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Encodes a GM_PositionInfo. x, y and type are always written, while scale_x and scale_y are
    /// written only when non-zero. Floats use the Fixed32 wire type, four bytes each, so x = 1.5f
    /// costs the header byte 0x0D ((1 &lt;&lt; 3) | 5) plus four bytes whatever its value.
    /// </summary>
    private static void Write(PBMessage.GM_PositionInfo message, ProtoWriter writer)
    {
        // The check compares exact types, so an instance of a class derived from GM_PositionInfo
        // is rejected through ThrowUnexpectedSubtype instead of being written with only the base
        // fields; a null message fails even earlier, on GetType.
        if (message.GetType() != typeof(PBMessage.GM_PositionInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PositionInfo), message.GetType()); }
        float x = message.x;
        // Each header must be followed by exactly one value write of the matching wire type, or
        // the stream no longer parses.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(x, writer);
        float y = message.y;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(y, writer);
        float scaleX = message.scale_x;
        // Zero is skipped to save five bytes; since -0f == 0f in C#, negative zero is skipped too,
        // while NaN compares unequal to zero and is written. A reader that finds no field 3 keeps
        // whatever scale_x its target instance already held.
        if(scaleX != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(scaleX, writer);
        }
        // Same zero rule as scale_x, under field 4.
        float scaleY = message.scale_y;
        if(scaleY != 0f)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(scaleY, writer);
        }
        int type = message.type;
        // type is a signed varint: small non-negative values take one byte (type = 3 gives header
        // 0x28 then 0x03), but a negative value is sign-extended and takes ten bytes.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        // Re-emits fields this type does not know that Read's default branch captured, after the
        // known fields, so unknown data survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes fields into message, creating it only if the caller passed null; with a non-null
    /// message the incoming values overwrite the matching members and the rest stay untouched. The
    /// result is never null.
    /// </summary>
    private static PBMessage.GM_PositionInfo Read(PBMessage.GM_PositionInfo message, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop; fields may arrive in any order, and a field seen twice overwrites the earlier
        // value.
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    // Creation is deferred to the first field and repeated in every branch because
                    // the first field can be any of them; NoteObject records the new instance with
                    // the reader right after construction, before any value is read into it.
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // ReadSingle consumes the four Fixed32 bytes written by WriteSingle.
                    float value = reader.ReadSingle();
                    message.x = value;
                    break;
                }
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    float value = reader.ReadSingle();
                    message.y = value;
                    break;
                }
                case 3:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    float value = reader.ReadSingle();
                    message.scale_x = value;
                    break;
                }
                case 4:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    float value = reader.ReadSingle();
                    message.scale_y = value;
                    break;
                }
                case 5:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // Read as signed to match WriteInt32, so a ten-byte negative from the writer
                    // comes back negative.
                    int value = reader.ReadInt32();
                    message.type = value;
                    break;
                }
                // Any field number other than 1 to 5 is stored in the message's extension data
                // rather than dropped, so Write can append it back later.
                default:
                    if(message == null)
                    {
                        message = new PBMessage.GM_PositionInfo();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Reached when the input holds no fields and the caller passed null; a fresh instance is
        // still created and noted so callers never receive null.
        if(message == null)
        {
            message = new PBMessage.GM_PositionInfo();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes the four GM_PostExtendResult counters as unsigned varints under field numbers 2, 5, 7
    /// and 8; every value is written even when zero. An unsigned 300 encodes as the two bytes 0xAC
    /// 0x02 after its header byte.
    /// </summary>
    private static void Write(PBMessage.GM_PostExtendResult message, ProtoWriter writer)
    {
        // Exact-type guard, as in every Write here.
        if (message.GetType() != typeof(PBMessage.GM_PostExtendResult)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PostExtendResult), message.GetType()); }
        uint vipexp = message.vipexp;
        // vipexp goes to field 2 as header 0x10 ((2 << 3) | 0) followed by its varint.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(vipexp, writer);
        uint expcard = message.expcard;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(expcard, writer);
        uint activeexp = message.activeexp;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(activeexp, writer);
        uint assignexp = message.assignexp;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(assignexp, writer);
        // Unknown fields kept from a previous Read are appended after the known ones.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads fields 2, 5, 7 and 8 as unsigned varints; numbers 1, 3, 4, 6 and any others fall to
    /// the default branch and are kept as extension data.
    /// </summary>
    private static PBMessage.GM_PostExtendResult Read(PBMessage.GM_PostExtendResult message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostExtendResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // Read as unsigned to match WriteUInt32, so a value above int.MaxValue such as
                    // 3000000000 round-trips unchanged.
                    uint value = reader.ReadUInt32();
                    message.vipexp = value;
                    break;
                }
                case 5:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostExtendResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.expcard = value;
                    break;
                }
                case 7:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostExtendResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.activeexp = value;
                    break;
                }
                case 8:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostExtendResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.assignexp = value;
                    break;
                }
                default:
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostExtendResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Empty input yields a new, noted instance rather than null.
        if(message == null)
        {
            message = new PBMessage.GM_PostExtendResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes the sixteen GM_PostResult fields in order 1 to 16. Only mvpname, the single string,
    /// can be left out, and only when null; an empty string is still written as a header plus a
    /// zero length byte. ranklevel is the only signed field, so a negative rank costs ten bytes
    /// while the rest are unsigned varints.
    /// </summary>
    private static void Write(PBMessage.GM_PostResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_PostResult)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PostResult), message.GetType()); }
        // Each counter costs a header byte plus a varint of one to five bytes; zero is written as
        // the single byte 0x00.
        uint totalrank = message.totalrank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(totalrank, writer);
        uint timerank = message.timerank;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(timerank, writer);
        uint beattackrank = message.beattackrank;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beattackrank, writer);
        uint comborank = message.comborank;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(comborank, writer);
        uint hurtrank = message.hurtrank;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(hurtrank, writer);
        uint goldgot = message.goldgot;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(goldgot, writer);
        uint expgot = message.expgot;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(expgot, writer);
        string mvpname = message.mvpname;
        // A null name writes nothing, so Read leaves mvpname as the target instance already had
        // it.
        if(mvpname != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(mvpname, writer);
        }
        uint mvphurt = message.mvphurt;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(mvphurt, writer);
        uint mvproleID = message.mvproleID;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(mvproleID, writer);
        uint teamexp = message.teamexp;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(teamexp, writer);
        uint mvpprofessionid = message.mvpprofessionid;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(mvpprofessionid, writer);
        // WriteInt32 for the one signed field: -1 becomes a ten-byte varint, unlike the
        // WriteUInt32 calls around it.
        int ranklevel = message.ranklevel;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(ranklevel, writer);
        uint mvplevel = message.mvplevel;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(mvplevel, writer);
        uint mvpexpadd = message.mvpexpadd;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(mvpexpadd, writer);
        uint scoreexp = message.scoreexp;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(scoreexp, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirror of the writer: each case reads the value type its field was written with, so changing
    /// a field's type or number in one method needs the same change in the other, or values are
    /// read under the wrong member or moved into extension data.
    /// </summary>
    private static PBMessage.GM_PostResult Read(PBMessage.GM_PostResult message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.totalrank = value;
                    break;
                }
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.timerank = value;
                    break;
                }
                case 3:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.beattackrank = value;
                    break;
                }
                case 4:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.comborank = value;
                    break;
                }
                case 5:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.hurtrank = value;
                    break;
                }
                case 6:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.goldgot = value;
                    break;
                }
                case 7:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.expgot = value;
                    break;
                }
                case 8:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // Protobuf strings are UTF-8; only a non-null result replaces mvpname, and an
                    // empty string is stored as is.
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.mvpname = text;
                    }
                    break;
                }
                case 9:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.mvphurt = value;
                    break;
                }
                case 10:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.mvproleID = value;
                    break;
                }
                case 11:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.teamexp = value;
                    break;
                }
                case 12:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.mvpprofessionid = value;
                    break;
                }
                case 13:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // Field 13 is read as signed to match the WriteInt32 call in the writer.
                    int value = reader.ReadInt32();
                    message.ranklevel = value;
                    break;
                }
                case 14:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.mvplevel = value;
                    break;
                }
                case 15:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.mvpexpadd = value;
                    break;
                }
                case 16:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    uint value = reader.ReadUInt32();
                    message.scoreexp = value;
                    break;
                }
                default:
                    if(message == null)
                    {
                        message = new PBMessage.GM_PostResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Returns a new noted instance when the input had no fields.
        if(message == null)
        {
            message = new PBMessage.GM_PostResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes GM_PresentResult: result (field 1) is always written, while present, hisPresent,
    /// gangLv, gangExp and maxMember are written only when non-zero. With all five at zero and
    /// result = 0 the known fields encode as two bytes, header 0x08 and value 0x00, plus any
    /// extension data.
    /// </summary>
    private static void Write(PBMessage.GM_PresentResult message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_PresentResult)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PresentResult), message.GetType()); }
        int result = message.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        int present = message.present;
        // Zero is omitted, so the reader cannot tell zero from absent; reading into an existing
        // instance keeps its old value when zero was sent.
        if(present != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(present, writer);
        }
        int hisPresent = message.hisPresent;
        if(hisPresent != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hisPresent, writer);
        }
        int gangLv = message.gangLv;
        if(gangLv != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gangLv, writer);
        }
        int gangExp = message.gangExp;
        if(gangExp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gangExp, writer);
        }
        int maxMember = message.maxMember;
        if(maxMember != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxMember, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Decodes the six int32 fields; any field the writer left out because it was zero keeps the
    /// target's value, which for a fresh instance is whatever its constructor sets.
    /// </summary>
    private static PBMessage.GM_PresentResult Read(PBMessage.GM_PresentResult message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.result = value;
                    break;
                }
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.present = value;
                    break;
                }
                case 3:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.hisPresent = value;
                    break;
                }
                case 4:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.gangLv = value;
                    break;
                }
                case 5:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.gangExp = value;
                    break;
                }
                case 6:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.maxMember = value;
                    break;
                }
                default:
                    // Unknown numbers, such as a field 7, are kept as extension data.
                    if(message == null)
                    {
                        message = new PBMessage.GM_PresentResult();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if(message == null)
        {
            message = new PBMessage.GM_PresentResult();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes GM_Product. productid, canclick and money are always written; icon, name, moneystr
    /// and desc are length-delimited strings written only when not null. For name = "AB" the bytes
    /// are header 0x1A ((3 &lt;&lt; 3) | 2), length 0x02, then the two UTF-8 bytes.
    /// </summary>
    private static void Write(PBMessage.GM_Product message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_Product)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Product), message.GetType()); }
        int productid = message.productid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(productid, writer);
        string icon = message.icon;
        if(icon != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(icon, writer);
        }
        string name = message.name;
        if(name != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string moneystr = message.moneystr;
        if(moneystr != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(moneystr, writer);
        }
        string desc = message.desc;
        if(desc != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
        bool canclick = message.canclick;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        // WriteBoolean writes the varint 1 for true and 0 for false, one byte after the header
        // 0x30.
        ProtoWriter.WriteBoolean(canclick, writer);
        int money = message.money;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(money, writer);
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a GM_Product either on its own or, when the GM_ProductList reader calls it with null,
    /// as one list entry inside a sub-item; in that case ReadFieldHeader returns zero at the end of
    /// the entry's length prefix, not at the end of the stream.
    /// </summary>
    private static PBMessage.GM_Product Read(PBMessage.GM_Product message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.productid = value;
                    break;
                }
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // String fields replace the member only when the reader returns non-null text.
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.icon = text;
                    }
                    break;
                }
                case 3:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.name = text;
                    }
                    break;
                }
                case 4:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.moneystr = text;
                    }
                    break;
                }
                case 5:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.desc = text;
                    }
                    break;
                }
                case 6:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    // ReadBoolean takes the varint written by WriteBoolean for field 6.
                    bool value = reader.ReadBoolean();
                    message.canclick = value;
                    break;
                }
                case 7:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.money = value;
                    break;
                }
                default:
                    if(message == null)
                    {
                        message = new PBMessage.GM_Product();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if(message == null)
        {
            message = new PBMessage.GM_Product();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes GM_ProductList. count is written as its own field and is not derived from the list,
    /// so the two agree only if the caller keeps them in step. Each product is written as a
    /// separate length-delimited field 2 entry, not as one packed block. A null list and an empty
    /// list both write no entries.
    /// </summary>
    private static void Write(PBMessage.GM_ProductList message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_ProductList)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProductList), message.GetType()); }
        int count = message.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        List<PBMessage.GM_Product> list = message.list;
        if(list != null)
        {
            foreach(PBMessage.GM_Product product in list)
            {
                // Every element repeats the field 2 header with the String wire type, which
                // protobuf uses for nested messages as well as text.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens the length-prefixed frame, the GM_Product Write fills the
                // body, and EndSubItem with the same token completes the length; the three calls
                // must stay paired in this order.
                SubItemToken token = ProtoWriter.StartSubItem(product, writer);
                Write(product, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads count and the product entries; count is taken as sent and is never compared with the
    /// number of entries read.
    /// </summary>
    private static PBMessage.GM_ProductList Read(PBMessage.GM_ProductList message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_ProductList();
                        ProtoReader.NoteObject(message, reader);
                    }
                    int value = reader.ReadInt32();
                    message.count = value;
                    break;
                }
                case 2:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_ProductList();
                        ProtoReader.NoteObject(message, reader);
                    }
                    List<PBMessage.GM_Product> list = message.list;
                    if(list == null)
                    {
                        list = new List<PBMessage.GM_Product>();
                    }
                    // The current field number is saved so the do-while keeps consuming entries
                    // while the very next header is also field 2; entries separated by other
                    // fields re-enter this case through the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem limits the reader to this entry's length, Read with a null
                        // target builds a new GM_Product from just those bytes, and EndSubItem
                        // checks the frame and moves past it. Passing null makes every entry a
                        // separate product instance.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBMessage.GM_Product product = Read((PBMessage.GM_Product)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(product);
                    }
                    while(reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if(message == null)
                    {
                        message = new PBMessage.GM_ProductList();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Empty input still gives a new, noted list message.
        if(message == null)
        {
            message = new PBMessage.GM_ProductList();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }

    /// <summary>
    /// Writes GM_ProductList_Request, whose only known field is channel at number 1, skipped when
    /// null; with a null channel and no extension data the message encodes as zero bytes.
    /// </summary>
    private static void Write(PBMessage.GM_ProductList_Request message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_ProductList_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProductList_Request), message.GetType()); }
        string channel = message.channel;
        if(channel != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(channel, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the single channel field; a zero-byte input gives a new instance whose channel is
    /// whatever the constructor leaves, matching how a null channel was written.
    /// </summary>
    private static PBMessage.GM_ProductList_Request Read(PBMessage.GM_ProductList_Request message, ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                {
                    if(message == null)
                    {
                        message = new PBMessage.GM_ProductList_Request();
                        ProtoReader.NoteObject(message, reader);
                    }
                    string text = reader.ReadString();
                    if(text != null)
                    {
                        message.channel = text;
                    }
                    break;
                }
                default:
                    // Fields other than 1 are kept as extension data for a later Write.
                    if(message == null)
                    {
                        message = new PBMessage.GM_ProductList_Request();
                        ProtoReader.NoteObject(message, reader);
                    }
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if(message == null)
        {
            message = new PBMessage.GM_ProductList_Request();
            ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
}
