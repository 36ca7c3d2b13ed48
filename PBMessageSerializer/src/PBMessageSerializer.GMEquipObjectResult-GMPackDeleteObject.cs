/*
 * Converts several message classes to and from the protocol buffer wire format through the
 * protobuf-net reader and writer, as one slice of a larger partial TypeModel. Each Write method
 * first rejects subclasses of its exact type, then emits known fields by number and finally
 * re-emits any unknown fields kept from an earlier read. Each Read method loops over field headers
 * until the reader reports zero, builds its instance on first use and registers it with
 * NoteObject. Unknown field numbers are stored as extension data so a later Write can send them
 * on. GMPackageAllGrid nests GMObject, so its Write and Read call GMObject's own Write and Read
 * inside sub-item brackets.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GMEquipObjectResult from the reader's current message, merging into the given
    /// instance or building one when it is null. Fields 1, 2 and 5 are 32-bit varints and fields 3
    /// and 4 are 64-bit varints. A field that never appears leaves its member at the value the
    /// instance already had. If a field number appears twice, the later value overwrites the
    /// earlier one.
    /// </summary>
    private static GMEquipObjectResult Read(GMEquipObjectResult gMEquipObjectResult, ProtoReader protoReader)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero at the end of the message or
        // enclosing sub-item, which ends the loop. Each pass consumes exactly one field.
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The instance is created lazily, inside whichever case runs first.
                        // NoteObject runs right after construction so the reader records the new
                        // object before any of its members are filled.
                        if (gMEquipObjectResult == null)
                        {
                            gMEquipObjectResult = new GMEquipObjectResult();
                            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
                        }
                        // ReadInt32 decodes a varint, so a value written as -1 arrives as a
                        // ten-byte varint and still decodes back to -1.
                        gMEquipObjectResult.m_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMEquipObjectResult == null)
                        {
                            gMEquipObjectResult = new GMEquipObjectResult();
                            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
                        }
                        gMEquipObjectResult.m_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (gMEquipObjectResult == null)
                        {
                            gMEquipObjectResult = new GMEquipObjectResult();
                            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
                        }
                        // The identifier is read as 64 bits; reading it with ReadInt32 would fail
                        // for values beyond the 32-bit range.
                        gMEquipObjectResult.m_GMID = protoReader.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (gMEquipObjectResult == null)
                        {
                            gMEquipObjectResult = new GMEquipObjectResult();
                            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
                        }
                        gMEquipObjectResult.m_ExchGMID = protoReader.ReadInt64();
                        continue;
                    }
                case 5:
                    {
                        if (gMEquipObjectResult == null)
                        {
                            gMEquipObjectResult = new GMEquipObjectResult();
                            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
                        }
                        gMEquipObjectResult.m_Result = protoReader.ReadInt32();
                        continue;
                    }
            }
            // Reached only for field numbers with no case, for example a field 6 sent by a peer
            // whose message has more members. The instance still has to exist so the raw field has
            // an owner.
            if (gMEquipObjectResult == null)
            {
                gMEquipObjectResult = new GMEquipObjectResult();
                ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
            }
            // Keeps the unknown field's raw bytes on the instance instead of discarding them, so a
            // Write of the same object can emit them again.
            protoReader.AppendExtensionData(gMEquipObjectResult);
        }
        // Covers an empty message where the loop never ran: the method then returns a fresh
        // instance, so it never returns null.
        if (gMEquipObjectResult == null)
        {
            gMEquipObjectResult = new GMEquipObjectResult();
            ProtoReader.NoteObject(gMEquipObjectResult, protoReader);
        }
        return gMEquipObjectResult;
    }

    /// <summary>
    /// Serializes a GMLogServerInfo with mixed rules for omitting values. platformid is always
    /// written, ditchid and version are written whenever non-null, serverid only when non-zero, and
    /// fields 5 to 10 only when neither null nor empty.
    /// </summary>
    private static void Write(GMLogServerInfo gMLogServerInfo, ProtoWriter protoWriter)
    {
        // Only the exact GMLogServerInfo type is accepted. A subclass instance makes
        // ThrowUnexpectedSubtype throw before anything is written.
        if (gMLogServerInfo.GetType() != typeof(GMLogServerInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMLogServerInfo), gMLogServerInfo.GetType());
        }
        // Written even when zero, so a default platformid still costs two bytes on the wire: tag
        // byte 8, which is field 1 shifted left three bits with wire type 0, followed by the value
        // 0.
        int platformid = gMLogServerInfo.platformid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(platformid, protoWriter);
        string ditchid = gMLogServerInfo.ditchid;
        // Only null is skipped here, so an empty ditchid still goes out as tag byte 18 followed by
        // length 0, and the reader assigns the empty string.
        if (ditchid != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
            ProtoWriter.WriteString(ditchid, protoWriter);
        }
        string version = gMLogServerInfo.version;
        if (version != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
            ProtoWriter.WriteString(version, protoWriter);
        }
        int serverid = gMLogServerInfo.serverid;
        // A zero serverid is left off the wire. The reader then keeps whatever serverid the target
        // instance already held.
        if (serverid != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
            ProtoWriter.WriteInt32(serverid, protoWriter);
        }
        string ipaddress = gMLogServerInfo.ipaddress;
        // This field and the five after it are skipped for both null and empty strings. After a
        // round trip, an empty ipaddress therefore arrives as no field at all, and the reader
        // keeps the value the new instance was constructed with.
        if (ipaddress != null && !(ipaddress == ""))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter);
            ProtoWriter.WriteString(ipaddress, protoWriter);
        }
        string macAddress = gMLogServerInfo.macAddress;
        if (macAddress != null && !(macAddress == ""))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter);
            ProtoWriter.WriteString(macAddress, protoWriter);
        }
        string deviceUUID = gMLogServerInfo.deviceUUID;
        if (deviceUUID != null && !(deviceUUID == ""))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
            ProtoWriter.WriteString(deviceUUID, protoWriter);
        }
        string token = gMLogServerInfo.token;
        if (token != null && !(token == ""))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter);
            ProtoWriter.WriteString(token, protoWriter);
        }
        string idfa = gMLogServerInfo.idfa;
        if (idfa != null && !(idfa == ""))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, protoWriter);
            ProtoWriter.WriteString(idfa, protoWriter);
        }
        string devicetype = gMLogServerInfo.devicetype;
        if (devicetype != null && !(devicetype == ""))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, protoWriter);
            ProtoWriter.WriteString(devicetype, protoWriter);
        }
        // Unknown fields captured by Read are appended after all known fields. Without this call
        // they would be dropped whenever the message is passed on.
        ProtoWriter.AppendExtensionData(gMLogServerInfo, protoWriter);
    }

    /// <summary>
    /// Reads a GMLogServerInfo field by field, merging into the given instance or a new one. Field
    /// numbers 1 to 10 match the ones Write emits; any other number is kept as extension data.
    /// </summary>
    private static GMLogServerInfo Read(GMLogServerInfo gMLogServerInfo, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        gMLogServerInfo.platformid = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        // The member is assigned only when ReadString yields a non-null string, so
                        // otherwise the previous value stays. Every string case below follows the
                        // same pattern.
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.ditchid = text;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.version = text;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        // An absent field 4 never reaches this case, because Write omits serverid
                        // when it is zero.
                        gMLogServerInfo.serverid = protoReader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.ipaddress = text;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.macAddress = text;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.deviceUUID = text;
                        }
                        continue;
                    }
                case 8:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.token = text;
                        }
                        continue;
                    }
                case 9:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.idfa = text;
                        }
                        continue;
                    }
                case 10:
                    {
                        if (gMLogServerInfo == null)
                        {
                            gMLogServerInfo = new GMLogServerInfo();
                            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
                        }
                        string text = protoReader.ReadString();
                        if (text != null)
                        {
                            gMLogServerInfo.devicetype = text;
                        }
                        continue;
                    }
            }
            // Same handling of unknown fields as in the other Read methods: create the instance if
            // still missing, then keep the raw field.
            if (gMLogServerInfo == null)
            {
                gMLogServerInfo = new GMLogServerInfo();
                ProtoReader.NoteObject(gMLogServerInfo, protoReader);
            }
            protoReader.AppendExtensionData(gMLogServerInfo);
        }
        // An empty payload still yields a new, noted instance.
        if (gMLogServerInfo == null)
        {
            gMLogServerInfo = new GMLogServerInfo();
            ProtoReader.NoteObject(gMLogServerInfo, protoReader);
        }
        return gMLogServerInfo;
    }

    /// <summary>
    /// Serializes a GMMoveObject as four 32-bit varint fields, numbered 1 to 4 in the order
    /// s_PackID, s_Grid, d_PackID, d_Grid. Each one is written even when its value is zero.
    /// </summary>
    private static void Write(GMMoveObject gMMoveObject, ProtoWriter protoWriter)
    {
        if (gMMoveObject.GetType() != typeof(GMMoveObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMMoveObject), gMMoveObject.GetType());
        }
        int s_PackID = gMMoveObject.s_PackID;
        // Field headers combine the number and the wire type: field 1 with Variant gives tag byte
        // 8, and field 4 later gives (4 << 3) | 0 = 32.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(s_PackID, protoWriter);
        int s_Grid = gMMoveObject.s_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(s_Grid, protoWriter);
        int d_PackID = gMMoveObject.d_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(d_PackID, protoWriter);
        int d_Grid = gMMoveObject.d_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(d_Grid, protoWriter);
        // Unknown fields kept from an earlier Read are written last.
        ProtoWriter.AppendExtensionData(gMMoveObject, protoWriter);
    }

    /// <summary>
    /// Reads the four int32 members of GMMoveObject, with the same lazy creation and extension-data
    /// fallback as the other Read methods. Because Write always sends all four, a message from
    /// Write sets every member.
    /// </summary>
    private static GMMoveObject Read(GMMoveObject gMMoveObject, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMMoveObject == null)
                        {
                            gMMoveObject = new GMMoveObject();
                            ProtoReader.NoteObject(gMMoveObject, protoReader);
                        }
                        gMMoveObject.s_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMMoveObject == null)
                        {
                            gMMoveObject = new GMMoveObject();
                            ProtoReader.NoteObject(gMMoveObject, protoReader);
                        }
                        gMMoveObject.s_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (gMMoveObject == null)
                        {
                            gMMoveObject = new GMMoveObject();
                            ProtoReader.NoteObject(gMMoveObject, protoReader);
                        }
                        gMMoveObject.d_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (gMMoveObject == null)
                        {
                            gMMoveObject = new GMMoveObject();
                            ProtoReader.NoteObject(gMMoveObject, protoReader);
                        }
                        gMMoveObject.d_Grid = protoReader.ReadInt32();
                        continue;
                    }
            }
            // Any field number other than 1 to 4 lands here and is preserved rather than rejected.
            if (gMMoveObject == null)
            {
                gMMoveObject = new GMMoveObject();
                ProtoReader.NoteObject(gMMoveObject, protoReader);
            }
            protoReader.AppendExtensionData(gMMoveObject);
        }
        if (gMMoveObject == null)
        {
            gMMoveObject = new GMMoveObject();
            ProtoReader.NoteObject(gMMoveObject, protoReader);
        }
        return gMMoveObject;
    }

    /// <summary>
    /// Serializes GMMoveObjectResult with the same fields 1 to 4 as GMMoveObject, plus m_Result as
    /// field 5. All five are written unconditionally.
    /// </summary>
    private static void Write(GMMoveObjectResult gMMoveObjectResult, ProtoWriter protoWriter)
    {
        // Rejects subclasses so only the declared layout is written.
        if (gMMoveObjectResult.GetType() != typeof(GMMoveObjectResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMMoveObjectResult), gMMoveObjectResult.GetType());
        }
        int s_PackID = gMMoveObjectResult.s_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(s_PackID, protoWriter);
        int s_Grid = gMMoveObjectResult.s_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(s_Grid, protoWriter);
        int d_PackID = gMMoveObjectResult.d_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(d_PackID, protoWriter);
        int d_Grid = gMMoveObjectResult.d_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(d_Grid, protoWriter);
        // m_Result is written even when zero, so a reader always receives field 5 from this
        // method.
        int m_Result = gMMoveObjectResult.m_Result;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Result, protoWriter);
        ProtoWriter.AppendExtensionData(gMMoveObjectResult, protoWriter);
    }

    /// <summary>
    /// Reads GMMoveObjectResult. Cases 1 to 4 set the same members, in the same order, as
    /// GMMoveObject's Read, and case 5 adds m_Result.
    /// </summary>
    private static GMMoveObjectResult Read(GMMoveObjectResult gMMoveObjectResult, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMMoveObjectResult == null)
                        {
                            gMMoveObjectResult = new GMMoveObjectResult();
                            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
                        }
                        gMMoveObjectResult.s_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMMoveObjectResult == null)
                        {
                            gMMoveObjectResult = new GMMoveObjectResult();
                            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
                        }
                        gMMoveObjectResult.s_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (gMMoveObjectResult == null)
                        {
                            gMMoveObjectResult = new GMMoveObjectResult();
                            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
                        }
                        gMMoveObjectResult.d_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (gMMoveObjectResult == null)
                        {
                            gMMoveObjectResult = new GMMoveObjectResult();
                            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
                        }
                        gMMoveObjectResult.d_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (gMMoveObjectResult == null)
                        {
                            gMMoveObjectResult = new GMMoveObjectResult();
                            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
                        }
                        gMMoveObjectResult.m_Result = protoReader.ReadInt32();
                        continue;
                    }
            }
            // Unknown field numbers go to extension data on a new or existing instance.
            if (gMMoveObjectResult == null)
            {
                gMMoveObjectResult = new GMMoveObjectResult();
                ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
            }
            protoReader.AppendExtensionData(gMMoveObjectResult);
        }
        // With no fields at all, a default instance is returned.
        if (gMMoveObjectResult == null)
        {
            gMMoveObjectResult = new GMMoveObjectResult();
            ProtoReader.NoteObject(gMMoveObjectResult, protoReader);
        }
        return gMMoveObjectResult;
    }

    /// <summary>
    /// Serializes GMObject: the 64-bit m_GMID as field 1, then seven int32 members as fields 2 to
    /// 8, all written unconditionally. m_way as field 9 is written only when non-zero.
    /// GMPackageAllGrid's Write also calls this method once for each list element.
    /// </summary>
    private static void Write(GMObject gMObject, ProtoWriter protoWriter)
    {
        // The check applies to each element too when called from GMPackageAllGrid's Write, so a
        // subclass inside m_Grids stops that whole write.
        if (gMObject.GetType() != typeof(GMObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMObject), gMObject.GetType());
        }
        long m_GMID = gMObject.m_GMID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        // WriteInt64 emits a varint of up to ten bytes, so identifiers beyond the 32-bit range
        // survive.
        ProtoWriter.WriteInt64(m_GMID, protoWriter);
        int m_TypeID = gMObject.m_TypeID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_TypeID, protoWriter);
        int m_PackID = gMObject.m_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_PackID, protoWriter);
        int m_Grid = gMObject.m_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Grid, protoWriter);
        int m_Count = gMObject.m_Count;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Count, protoWriter);
        int m_Bind = gMObject.m_Bind;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Bind, protoWriter);
        int m_Seal = gMObject.m_Seal;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Seal, protoWriter);
        int m_Indate = gMObject.m_Indate;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Indate, protoWriter);
        int m_way = gMObject.m_way;
        // Skipping zero means a reader only sees field 9 for non-zero values; otherwise m_way
        // keeps whatever the target instance held.
        if (m_way != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, protoWriter);
            ProtoWriter.WriteInt32(m_way, protoWriter);
        }
        // Extension data goes after field 9 or after field 8 when m_way was skipped.
        ProtoWriter.AppendExtensionData(gMObject, protoWriter);
    }

    /// <summary>
    /// Reads GMObject fields 1 to 9. It is also called with a null instance for each element of
    /// GMPackageAllGrid, where the enclosing sub-item makes ReadFieldHeader return zero at the
    /// element's end.
    /// </summary>
    private static GMObject Read(GMObject gMObject, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        // Field 1 is decoded as 64 bits to match WriteInt64 in Write.
                        gMObject.m_GMID = protoReader.ReadInt64();
                        continue;
                    }
                case 2:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_TypeID = protoReader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_Count = protoReader.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_Bind = protoReader.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_Seal = protoReader.ReadInt32();
                        continue;
                    }
                case 8:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        gMObject.m_Indate = protoReader.ReadInt32();
                        continue;
                    }
                case 9:
                    {
                        if (gMObject == null)
                        {
                            gMObject = new GMObject();
                            ProtoReader.NoteObject(gMObject, protoReader);
                        }
                        // Case 9 only runs when the sender included a non-zero m_way, because
                        // Write omits zero.
                        gMObject.m_way = protoReader.ReadInt32();
                        continue;
                    }
            }
            // Unknown field numbers in a GMObject are kept on that element's instance, not on the
            // enclosing GMPackageAllGrid.
            if (gMObject == null)
            {
                gMObject = new GMObject();
                ProtoReader.NoteObject(gMObject, protoReader);
            }
            protoReader.AppendExtensionData(gMObject);
        }
        // An element encoded as an empty sub-item still becomes a fresh GMObject rather than null.
        if (gMObject == null)
        {
            gMObject = new GMObject();
            ProtoReader.NoteObject(gMObject, protoReader);
        }
        return gMObject;
    }

    /// <summary>
    /// Serializes GMPackageAllGrid: m_PackID as field 1, then each GMObject in m_Grids as its own
    /// length-delimited field 2 entry. When m_Grids is null, no field 2 is written.
    /// </summary>
    private static void Write(GMPackageAllGrid gMPackageAllGrid, ProtoWriter protoWriter)
    {
        if (gMPackageAllGrid.GetType() != typeof(GMPackageAllGrid))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMPackageAllGrid), gMPackageAllGrid.GetType());
        }
        int m_PackID = gMPackageAllGrid.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_PackID, protoWriter);
        List<GMObject> m_Grids = gMPackageAllGrid.m_Grids;
        if (m_Grids != null)
        {
            // The list is walked in its stored order, so elements reach the reader in the same
            // order.
            List<GMObject>.Enumerator enumerator = m_Grids.GetEnumerator();
            while (enumerator.MoveNext())
            {
                GMObject current = enumerator.Current;
                // Wire type String marks a length-delimited entry. For field 2 the tag byte is (2
                // << 3) | 2 = 18, and it is repeated before every element.
                ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
                // StartSubItem and EndSubItem must be paired through the token, with the element's
                // fields written between them. The writer uses this bracket to produce the
                // element's length prefix.
                SubItemToken token = ProtoWriter.StartSubItem(current, protoWriter);
                Write(current, protoWriter);
                ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        // The outer object's unknown fields are written after all of the list's entries.
        ProtoWriter.AppendExtensionData(gMPackageAllGrid, protoWriter);
    }

    /// <summary>
    /// Reads GMPackageAllGrid: field 1 into m_PackID, and field 2 entries decoded one by one as
    /// GMObject sub-messages.
    /// </summary>
    private static GMPackageAllGrid Read(GMPackageAllGrid gMPackageAllGrid, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMPackageAllGrid == null)
                        {
                            gMPackageAllGrid = new GMPackageAllGrid();
                            ProtoReader.NoteObject(gMPackageAllGrid, protoReader);
                        }
                        gMPackageAllGrid.m_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMPackageAllGrid == null)
                        {
                            gMPackageAllGrid = new GMPackageAllGrid();
                            ProtoReader.NoteObject(gMPackageAllGrid, protoReader);
                        }
                        // New elements are appended to the list already held in m_Grids, so
                        // reading into an existing instance adds to its current elements instead
                        // of replacing them.
                        List<GMObject> list = gMPackageAllGrid.m_Grids;
                        if (list == null)
                        {
                            list = new List<GMObject>();
                        }
                        // The current field number (2) is captured so TryReadFieldHeader below can
                        // accept only further field 2 headers.
                        fieldNumber = protoReader.FieldNumber;
                        do
                        {
                            // StartSubItem limits reading to this element's declared length. The
                            // nested Read's loop therefore ends at the element boundary, and
                            // EndSubItem then checks the reader is positioned exactly there.
                            SubItemToken token = ProtoReader.StartSubItem(protoReader);
                            // Passing null makes the nested Read build a separate GMObject for
                            // every element.
                            GMObject item = Read((GMObject)null, protoReader);
                            ProtoReader.EndSubItem(token, protoReader);
                            // Elements are added in the order they appear on the wire.
                            list.Add(item);
                        }
                        while (protoReader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
            }
            // Field numbers other than 1 and 2 are preserved as extension data.
            if (gMPackageAllGrid == null)
            {
                gMPackageAllGrid = new GMPackageAllGrid();
                ProtoReader.NoteObject(gMPackageAllGrid, protoReader);
            }
            protoReader.AppendExtensionData(gMPackageAllGrid);
        }
        // A message with neither field still returns a new instance.
        if (gMPackageAllGrid == null)
        {
            gMPackageAllGrid = new GMPackageAllGrid();
            ProtoReader.NoteObject(gMPackageAllGrid, protoReader);
        }
        return gMPackageAllGrid;
    }

    /// <summary>
    /// Serializes GMPackageRequest as a single int32 field 1 holding m_Reserve, written even when
    /// zero, followed by any kept unknown fields.
    /// </summary>
    private static void Write(GMPackageRequest gMPackageRequest, ProtoWriter protoWriter)
    {
        // Exact-type check, as in the other Write methods.
        if (gMPackageRequest.GetType() != typeof(GMPackageRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMPackageRequest), gMPackageRequest.GetType());
        }
        int m_Reserve = gMPackageRequest.m_Reserve;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Reserve, protoWriter);
        ProtoWriter.AppendExtensionData(gMPackageRequest, protoWriter);
    }

    /// <summary>
    /// Reads GMPackageRequest. Only field 1 is known, and every other field number goes to
    /// extension data.
    /// </summary>
    private static GMPackageRequest Read(GMPackageRequest gMPackageRequest, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMPackageRequest == null)
                        {
                            gMPackageRequest = new GMPackageRequest();
                            ProtoReader.NoteObject(gMPackageRequest, protoReader);
                        }
                        // If field 1 appears more than once, the last value read wins.
                        gMPackageRequest.m_Reserve = protoReader.ReadInt32();
                        continue;
                    }
            }
            if (gMPackageRequest == null)
            {
                gMPackageRequest = new GMPackageRequest();
                ProtoReader.NoteObject(gMPackageRequest, protoReader);
            }
            // Unknown fields are kept so a later Write can re-emit them.
            protoReader.AppendExtensionData(gMPackageRequest);
        }
        // An empty payload yields a default instance with m_Reserve left at its initial value.
        if (gMPackageRequest == null)
        {
            gMPackageRequest = new GMPackageRequest();
            ProtoReader.NoteObject(gMPackageRequest, protoReader);
        }
        return gMPackageRequest;
    }

    /// <summary>
    /// Serializes GMPackDeleteObject as three int32 fields (m_PackID, m_Grid, m_Count as 1 to 3)
    /// and the 64-bit m_GMID as field 4. Each is written unconditionally, then the kept unknown
    /// fields follow.
    /// </summary>
    private static void Write(GMPackDeleteObject gMPackDeleteObject, ProtoWriter protoWriter)
    {
        if (gMPackDeleteObject.GetType() != typeof(GMPackDeleteObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GMPackDeleteObject), gMPackDeleteObject.GetType());
        }
        int m_PackID = gMPackDeleteObject.m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_PackID, protoWriter);
        int m_Grid = gMPackDeleteObject.m_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Grid, protoWriter);
        int m_Count = gMPackDeleteObject.m_Count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt32(m_Count, protoWriter);
        // Field 4 goes through WriteInt64, so its tag byte is (4 << 3) | 0 = 32 followed by a
        // varint of up to ten bytes.
        long m_GMID = gMPackDeleteObject.m_GMID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
        ProtoWriter.WriteInt64(m_GMID, protoWriter);
        ProtoWriter.AppendExtensionData(gMPackDeleteObject, protoWriter);
    }

    /// <summary>
    /// Reads GMPackDeleteObject fields 1 to 4, the same numbers and widths Write uses. Any other
    /// field is stored as extension data.
    /// </summary>
    private static GMPackDeleteObject Read(GMPackDeleteObject gMPackDeleteObject, ProtoReader protoReader)
    {
        int fieldNumber;
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (gMPackDeleteObject == null)
                        {
                            gMPackDeleteObject = new GMPackDeleteObject();
                            ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
                        }
                        gMPackDeleteObject.m_PackID = protoReader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (gMPackDeleteObject == null)
                        {
                            gMPackDeleteObject = new GMPackDeleteObject();
                            ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
                        }
                        gMPackDeleteObject.m_Grid = protoReader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (gMPackDeleteObject == null)
                        {
                            gMPackDeleteObject = new GMPackDeleteObject();
                            ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
                        }
                        // m_Count is stored exactly as decoded: zero or negative values are not
                        // rejected or adjusted here.
                        gMPackDeleteObject.m_Count = protoReader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (gMPackDeleteObject == null)
                        {
                            gMPackDeleteObject = new GMPackDeleteObject();
                            ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
                        }
                        // Decoded as 64 bits to match WriteInt64 on the writing side.
                        gMPackDeleteObject.m_GMID = protoReader.ReadInt64();
                        continue;
                    }
            }
            if (gMPackDeleteObject == null)
            {
                gMPackDeleteObject = new GMPackDeleteObject();
                ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
            }
            // Unknown fields in this message are attached to the instance, which is created first
            // if no known field came before.
            protoReader.AppendExtensionData(gMPackDeleteObject);
        }
        // The method always returns a non-null instance, even for a message with no fields.
        if (gMPackDeleteObject == null)
        {
            gMPackDeleteObject = new GMPackDeleteObject();
            ProtoReader.NoteObject(gMPackDeleteObject, protoReader);
        }
        return gMPackDeleteObject;
    }
}
