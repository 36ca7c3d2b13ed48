/*
 * Protocol Buffers encoding and decoding for a run of GM_ message types, using protobuf-net's
 * ProtoReader and ProtoWriter. Each Write first checks that the object is exactly the declared
 * type. It then writes each known field as a field header (number plus wire type) followed by the
 * value, and finishes by appending any stored extension data. Each Read fills the given instance,
 * or a new one when null, by looping over field headers until the reader reports none left and
 * dispatching on the field number. Field numbers the switch does not know are kept as extension
 * data on the instance, so a Read followed by a Write carries them through. GM_TopFightRank nests
 * its list elements by calling the GM_TopFightRankSingle Write overload inside length-prefixed
 * sub-items.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills fields 1 to 10 of a GM_TeamPlayerInfo. A scalar field that appears twice in the input
    /// is simply assigned twice, so the last value read wins.
    /// </summary>
    private static GM_TeamPlayerInfo Read(GM_TeamPlayerInfo instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TeamPlayerInfo();
        }
        // Registers the instance with the reader before any field is consumed, so the reader knows
        // which object the following fields belong to.
        ProtoReader.NoteObject(instance, source);
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // is the only way this loop ends.
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    uint num = source.ReadUInt32();
                    instance.roleID = num;
                    // The continue skips the AppendExtensionData call after the switch, so only
                    // field numbers with no matching case reach it.
                    continue;
                }
                case 2:
                {
                    uint num = source.ReadUInt32();
                    instance.level = num;
                    continue;
                }
                case 3:
                {
                    uint num = source.ReadUInt32();
                    instance.professionid = num;
                    continue;
                }
                case 4:
                {
                    string val = source.ReadString();
                    // A null result leaves any name already on the instance in place instead of
                    // clearing it.
                    if (val != null)
                    {
                        instance.name = val;
                    }
                    continue;
                }
                case 5:
                {
                    uint num = source.ReadUInt32();
                    instance.tiredvalue = num;
                    continue;
                }
                case 6:
                {
                    int num3 = source.ReadInt32();
                    instance.equipId = num3;
                    continue;
                }
                case 7:
                {
                    List<int> fashionInfo = instance.fashionInfo;
                    if (fashionInfo == null)
                    {
                        fashionInfo = new List<int>();
                    }
                    // Field 7 is accepted in both repeated encodings. A length-delimited (String
                    // wire type) block holds packed varints, while any other wire type means one
                    // element per field header.
                    if (source.WireType != WireType.String)
                    {
                        // Unpacked form: after the first element, TryReadFieldHeader consumes the
                        // next header only if it carries this same field number. Three consecutive
                        // field-7 varints are therefore read in one pass, and a header for another
                        // field is left for the outer loop.
                        int num2 = source.FieldNumber;
                        do
                        {
                            fashionInfo.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num2));
                    }
                    else
                    {
                        // Packed form: StartSubItem limits reading to the block's length, and
                        // HasSubValue stays true while bytes remain. For example, a 3-byte block
                        // of values 1, 2, 3 adds three ints, and EndSubItem then restores the
                        // outer message's limit.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            fashionInfo.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 8:
                {
                    int num4 = source.ReadInt32();
                    instance.combatValue = num4;
                    continue;
                }
                case 9:
                {
                    int num5 = source.ReadInt32();
                    instance.topfightData = num5;
                    continue;
                }
                case 10:
                {
                    int num6 = source.ReadInt32();
                    instance.isRoot = num6;
                    continue;
                }
            }
            // Unknown field numbers are stored on the instance rather than discarded, so a later
            // Write can emit them again through AppendExtensionData.
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// The exact-type check rejects subclasses, because only the fields declared here would be
    /// written. chapterid is written even when it is 0, so an empty request still encodes as two
    /// bytes: header 0x08 ((1 &lt;&lt; 3) | 0) and value 0x00.
    /// </summary>
    private static void Write(GM_TeamRequest instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TeamRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TeamRequest), instance.GetType());
        }
        uint chapterid = instance.chapterid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(chapterid, dest);
        // Extension data captured by a previous Read is written after the known fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static GM_TeamRequest Read(GM_TeamRequest instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TeamRequest();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            // With a single known field, an if replaces the switch; any field number other than 1
            // becomes extension data.
            if (source.FieldNumber != 1)
            {
                source.AppendExtensionData(instance);
            }
            else
            {
                uint num = source.ReadUInt32();
                instance.chapterid = num;
            }
        }
        return instance;
    }

    /// <summary>
    /// Same shape as the GM_TeamRequest writer: result is always written as field 1 varint,
    /// including when it is 0.
    /// </summary>
    private static void Write(GM_TeamResult instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TeamResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TeamResult), instance.GetType());
        }
        // A uint is written as an unsigned varint, so values up to 127 take one byte and the
        // largest uint takes five.
        uint result = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(result, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static GM_TeamResult Read(GM_TeamResult instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TeamResult();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            if (source.FieldNumber != 1)
            {
                source.AppendExtensionData(instance);
            }
            else
            {
                uint num = source.ReadUInt32();
                instance.result = num;
            }
        }
        return instance;
    }

    /// <summary>
    /// idfa is omitted only when null. An empty string is still written, as a field-1 header
    /// followed by a zero length byte.
    /// </summary>
    private static void Write(GM_TestAccountRequest instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TestAccountRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TestAccountRequest), instance.GetType());
        }
        string idfa = instance.idfa;
        if (idfa != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(idfa, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static GM_TestAccountRequest Read(GM_TestAccountRequest instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TestAccountRequest();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            if (source.FieldNumber != 1)
            {
                source.AppendExtensionData(instance);
            }
            else
            {
                // Null is filtered so an existing idfa is not overwritten with null.
                string val = source.ReadString();
                if (val != null)
                {
                    instance.idfa = val;
                }
            }
        }
        return instance;
    }

    /// <summary>
    /// Each string is written only when non-null, so a reader of the output keeps its own value for
    /// whichever one is absent.
    /// </summary>
    private static void Write(GM_TestAccountReturn instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TestAccountReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TestAccountReturn), instance.GetType());
        }
        string accountName = instance.accountName;
        if (accountName != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(accountName, dest);
        }
        string password = instance.password;
        if (password != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(password, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static GM_TestAccountReturn Read(GM_TestAccountReturn instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TestAccountReturn();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    string val = source.ReadString();
                    if (val != null)
                    {
                        instance.accountName = val;
                    }
                    continue;
                }
                case 2:
                {
                    string val = source.ReadString();
                    if (val != null)
                    {
                        instance.password = val;
                    }
                    continue;
                }
            }
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// Both ints are always written. WriteInt32 uses a plain varint, so a negative starttime such
    /// as -1 takes ten bytes, while 0 to 127 take one.
    /// </summary>
    private static void Write(GM_TimeLimit instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TimeLimit))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TimeLimit), instance.GetType());
        }
        int starttime = instance.starttime;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(starttime, dest);
        int endtime = instance.endtime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(endtime, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 into starttime and endtime; anything else becomes extension data.
    /// </summary>
    private static GM_TimeLimit Read(GM_TimeLimit instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TimeLimit();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    int num = source.ReadInt32();
                    instance.starttime = num;
                    continue;
                }
                case 2:
                {
                    int num2 = source.ReadInt32();
                    instance.endtime = num2;
                    continue;
                }
            }
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// Same layout as GM_TimeLimit: two int32 varints written unconditionally as fields 1 and 2.
    /// </summary>
    private static void Write(GM_TiredValueInfo instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TiredValueInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TiredValueInfo), instance.GetType());
        }
        int tiredvaluemax = instance.tiredvaluemax;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tiredvaluemax, dest);
        int tiredvalue = instance.tiredvalue;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tiredvalue, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 into tiredvaluemax and tiredvalue; other field numbers are kept as
    /// extension data.
    /// </summary>
    private static GM_TiredValueInfo Read(GM_TiredValueInfo instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TiredValueInfo();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    int num = source.ReadInt32();
                    instance.tiredvaluemax = num;
                    continue;
                }
                case 2:
                {
                    int num2 = source.ReadInt32();
                    instance.tiredvalue = num2;
                    continue;
                }
            }
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// Fields 1 to 9 are skipped when they hold 0 or an empty string, so they cost nothing on the
    /// wire. Field 10 is always written, so even an all-zero object encodes as two bytes.
    /// </summary>
    private static void Write(GM_TopFightInfo instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TopFightInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopFightInfo), instance.GetType());
        }
        uint topfightlevel = instance.topfightlevel;
        // Because zero is not sent, a reader cannot tell 0 from absent. A field left out keeps
        // whatever value the receiving instance already had, which is its default for a new
        // instance.
        if (topfightlevel != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(topfightlevel, dest);
        }
        uint topfightstar = instance.topfightstar;
        if (topfightstar != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(topfightstar, dest);
        }
        int topfightwin = instance.topfightwin;
        if (topfightwin != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(topfightwin, dest);
        }
        int topfightloss = instance.topfightloss;
        if (topfightloss != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(topfightloss, dest);
        }
        uint serverID = instance.serverID;
        if (serverID != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(serverID, dest);
        }
        int profession = instance.profession;
        if (profession != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(profession, dest);
        }
        string serverName = instance.serverName;
        // Unlike the other string fields in this file, serverName is skipped for both null and "",
        // matching the zero checks on the numeric fields.
        if ((serverName != null) && (serverName != ""))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(serverName, dest);
        }
        int nextfirstWinTime = instance.nextfirstWinTime;
        if (nextfirstWinTime != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nextfirstWinTime, dest);
        }
        uint topfightstarmax = instance.topfightstarmax;
        if (topfightstarmax != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(topfightstarmax, dest);
        }
        // result is the one field here without a default check.
        int result = instance.result;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(result, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 to 10 of GM_TopFightInfo, using each field's own signedness (ReadUInt32 for
    /// the uint fields, ReadInt32 for the int ones) to mirror the writer.
    /// </summary>
    private static GM_TopFightInfo Read(GM_TopFightInfo instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TopFightInfo();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    uint num = source.ReadUInt32();
                    instance.topfightlevel = num;
                    continue;
                }
                case 2:
                {
                    uint num = source.ReadUInt32();
                    instance.topfightstar = num;
                    continue;
                }
                case 3:
                {
                    int num3 = source.ReadInt32();
                    instance.topfightwin = num3;
                    continue;
                }
                case 4:
                {
                    int num4 = source.ReadInt32();
                    instance.topfightloss = num4;
                    continue;
                }
                case 5:
                {
                    uint num = source.ReadUInt32();
                    instance.serverID = num;
                    continue;
                }
                case 6:
                {
                    int num5 = source.ReadInt32();
                    instance.profession = num5;
                    continue;
                }
                case 7:
                {
                    string val = source.ReadString();
                    if (val != null)
                    {
                        instance.serverName = val;
                    }
                    continue;
                }
                case 8:
                {
                    int num6 = source.ReadInt32();
                    instance.nextfirstWinTime = num6;
                    continue;
                }
                case 9:
                {
                    uint num = source.ReadUInt32();
                    instance.topfightstarmax = num;
                    continue;
                }
                case 10:
                {
                    int num7 = source.ReadInt32();
                    instance.result = num7;
                    continue;
                }
            }
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// fbid and newroleID are always written; fbserverip only when non-null.
    /// </summary>
    private static void Write(GM_TopFightNotifyStart instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TopFightNotifyStart))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopFightNotifyStart), instance.GetType());
        }
        int fbid = instance.fbid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(fbid, dest);
        string fbserverip = instance.fbserverip;
        if (fbserverip != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(fbserverip, dest);
        }
        uint newroleID = instance.newroleID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(newroleID, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the writer: field 1 into fbid, field 2 into fbserverip when the string is not null,
    /// field 3 into newroleID.
    /// </summary>
    private static GM_TopFightNotifyStart Read(GM_TopFightNotifyStart instance, ProtoReader source)
    {
        if (instance == null)
        {
            instance = new GM_TopFightNotifyStart();
        }
        ProtoReader.NoteObject(instance, source);
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                {
                    int num = source.ReadInt32();
                    instance.fbid = num;
                    continue;
                }
                case 2:
                {
                    string val = source.ReadString();
                    if (val != null)
                    {
                        instance.fbserverip = val;
                    }
                    continue;
                }
                case 3:
                {
                    uint num = source.ReadUInt32();
                    instance.newroleID = num;
                    continue;
                }
            }
            source.AppendExtensionData(instance);
        }
        return instance;
    }

    /// <summary>
    /// Each rankdata element is written as its own field-1 entry, in list order. A null list writes
    /// no entries, and an empty list likewise writes none, so the two cannot be told apart on the
    /// wire.
    /// </summary>
    private static void Write(GM_TopFightRank instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(GM_TopFightRank))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GM_TopFightRank), instance.GetType());
        }
        List<GM_TopFightRankSingle> rankdata = instance.rankdata;
        if (rankdata != null)
        {
            foreach (GM_TopFightRankSingle single in rankdata)
            {
                // Nested messages use the String (length-delimited) wire type and cannot be
                // packed, so the header is repeated for every element.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem reserves space for the length prefix, and EndSubItem fills it in
                // once the nested Write has finished. The two calls must pair around exactly one
                // element's content.
                SubItemToken token = ProtoWriter.StartSubItem(single, dest);
                Write(single, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // myrank, myrankpercent and myrankscore follow the list as fields 2 to 4, each written
        // even when 0.
        uint myrank = instance.myrank;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(myrank, dest);
        uint myrankpercent = instance.myrankpercent;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(myrankpercent, dest);
        uint myrankscore = instance.myrankscore;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(myrankscore, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
