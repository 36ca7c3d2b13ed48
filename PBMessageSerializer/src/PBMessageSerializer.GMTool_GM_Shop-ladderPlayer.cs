/*
 * Converts several protobuf messages to and from the wire by hand. Each Write emits a message's
 * fields in ascending field-number order through a ProtoWriter, and each Read walks a
 * ProtoReader's field headers and assigns the matching members. Nested messages and list elements
 * are framed with StartSubItem/EndSubItem and passed to the Write or Read overload for their own
 * type, which is how ladderList reaches ladderPlayer and the list-bearing messages reach
 * GMTaskCondition and GMObject. Fields a Read does not recognise are stored with
 * AppendExtensionData, and each Write re-emits that data after its known fields, so unknown data
 * survives a read-then-write round trip. Each Write/Read pair must agree on field numbers and on
 * the integer read and write calls, or values land in the wrong members.
 */
#pragma warning disable 1591

using global::System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills instance from the current message, or builds a new object when instance is null.
    /// Members whose field is absent from the stream keep their current values. The loop ends when
    /// ReadFieldHeader returns zero, which happens at the end of the enclosing message or sub-item.
    /// </summary>
    private static global::PBMessage.GMTool_GM_Shop Read(global::PBMessage.GMTool_GM_Shop instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Each case creates the object lazily before assigning, so the first field to
                // arrive, whatever its number, produces the instance. NoteObject registers the new
                // object with the reader straight after construction.
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.GMTool_GM_Shop(); ProtoReader.NoteObject(instance, source); }
                    // Read as an unsigned 32-bit varint, so the value cannot come back negative.
                    instance.connect = source.ReadUInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.GMTool_GM_Shop(); ProtoReader.NoteObject(instance, source); }
                    // The current nested object is passed to the GM_Shop reader as the instance to
                    // fill, rather than null, so a repeated field 2 is read on top of what is
                    // already there.
                    global::PBMessage.GM_Shop existing = instance.data;
                    // StartSubItem limits reading to the length-prefixed nested message, so the
                    // inner reader's loop stops at its end. EndSubItem must follow with the same
                    // token to restore the outer limit before the next header is read.
                    SubItemToken
                         token = ProtoReader.StartSubItem(source);
                    global::PBMessage.GM_Shop
                         member = Read(existing, source);
                    ProtoReader.EndSubItem(token, source);
                    // Only a non-null result replaces data. Otherwise the existing reference is
                    // left in place.
                    if (member != null) instance.data = member;
                    continue;
                // Unknown field numbers are stored on instance as extension data instead of being
                // dropped. The matching Write appends them back after the known fields.
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.GMTool_GM_Shop(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // A message with no fields never enters the switch, so this line still creates the object.
        // The method therefore does not return null even for an empty payload.
        if ((object)instance == null) { instance = new global::PBMessage.GMTool_GM_Shop(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Fields 1 to 4 are written unconditionally, so zeros still reach the wire, while field 11 is
    /// written only when non-zero. Numbers 5 to 10 are not emitted here.
    /// </summary>
    private static void Write(global::PBMessage.GMUpdateSkillPoint instance, ProtoWriter dest)
    {
        // Rejects any subclass by comparing Type objects by reference, because this writer only
        // knows the declared members and would silently drop a subclass's extra state.
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.GMUpdateSkillPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUpdateSkillPoint), instance.GetType());
        global::System.Int32 spRemains = (global::System.Int32)(instance.remainsp);
        // A header byte is the field number shifted left three bits, ORed with the wire type, so
        // field 1 as Variant is the single byte 8. Under protobuf rules a negative Int32 is
        // sign-extended to 64 bits, so -1 takes ten value bytes.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(spRemains, dest);
        global::System.Int32 spTotal = (global::System.Int32)(instance.totalsp);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(spTotal, dest);
        global::System.Int32 qpRemains = (global::System.Int32)(instance.remainqp);
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(qpRemains, dest);
        global::System.Int32 qpTotal = (global::System.Int32)(instance.totalqp);
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(qpTotal, dest);
        // Zero is skipped, so the reader sees no field 11 and leaves canupskillcount at whatever
        // its target object holds. For example, writing 0 and then reading into an object that
        // holds 3 leaves 3.
        if (instance.canupskillcount == default(int)) { }
        else
        {
            global::System.Int32 canupskillcount = (global::System.Int32)(instance.canupskillcount);
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(canupskillcount, dest);
        }
        // Extension data goes last, after every known field, so it is re-emitted in the same
        // position whichever fields were written above.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Uses the same lazy-create and fill-on-top pattern as the GM_Shop reader. For example, a
    /// stream carrying only field 1 = 7, read into an object with totalsp = 50, gives remainsp = 7
    /// and leaves totalsp = 50.
    /// </summary>
    private static global::PBMessage.GMUpdateSkillPoint Read(global::PBMessage.GMUpdateSkillPoint instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    instance.remainsp = source.ReadInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    instance.totalsp = source.ReadInt32();
                    continue;
                case 3:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    instance.remainqp = source.ReadInt32();
                    continue;
                case 4:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    instance.totalqp = source.ReadInt32();
                    continue;
                // Field 11 must match the number used by the writer. Headers 5 to 10 fall to the
                // default branch and are kept as extension data.
                case 11:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    instance.canupskillcount = source.ReadInt32();
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.GMUpdateSkillPoint(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// m_GMID is always written as field 1, as an Int64 varint. Each list element then becomes its
    /// own length-delimited field 2 record, not one packed block.
    /// </summary>
    private static void Write(global::PBMessage.GMUpdateTaskCondition instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.GMUpdateTaskCondition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUpdateTaskCondition), instance.GetType());
        global::System.Int64 idGM = (global::System.Int64)(instance.m_GMID);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt64(idGM, dest);
        // A null list writes nothing. An empty list also writes nothing, so a reader cannot tell
        // the two apart.
        if (instance.m_condition == default(global::System.Collections.Generic.List<global::PBMessage.GMTaskCondition>)) { }
        else
        {
            foreach (global::PBMessage.GMTaskCondition __value in instance.m_condition)
            {
                // WireType.String marks a length-delimited record. StartSubItem opens it for this
                // element, and EndSubItem completes the length prefix once the nested bytes are
                // known, so the two calls must stay paired around the nested Write.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                SubItemToken
                     token = ProtoWriter.StartSubItem(__value, dest);
                // Overload resolution on the static element type picks the GMTaskCondition writer.
                // Each element therefore gets its own exact-type check.
                Write(__value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 as Int64 and collects field 2 records as GMTaskCondition elements. Unknown
    /// fields go to extension data, as in the other readers.
    /// </summary>
    private static global::PBMessage.GMUpdateTaskCondition Read(global::PBMessage.GMUpdateTaskCondition instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateTaskCondition(); ProtoReader.NoteObject(instance, source); }
                    instance.m_GMID = source.ReadInt64();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateTaskCondition(); ProtoReader.NoteObject(instance, source); }
                    // When m_condition already holds a list, new elements are appended after the
                    // ones it had.
                    global::System.Collections.Generic.List<global::PBMessage.GMTaskCondition> list = instance.m_condition;
                    if (list == null) { list = new global::System.Collections.Generic.List<global::PBMessage.GMTaskCondition>(); }
                    // Remembers the current field number so that the do-while below can keep
                    // consuming consecutive records of the same field without going back through
                    // the switch.
                    int lastFieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read starting from null, so its reader builds a fresh
                        // GMTaskCondition and no two elements merge.
                        global::PBMessage.GMTaskCondition subInstance = Read((global::PBMessage.GMTaskCondition)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(subInstance);
                    } while (source.TryReadFieldHeader(lastFieldNumber));
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUpdateTaskCondition(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.GMUpdateTaskCondition(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Fields 1 and 2 are always written, zero included. The m_Object list follows as separate
    /// field 3 sub-messages, each written by the GMObject writer.
    /// </summary>
    private static void Write(global::PBMessage.GMUserPackage instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.GMUserPackage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUserPackage), instance.GetType());
        global::System.Int32 packID = (global::System.Int32)(instance.m_PackID);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(packID, dest);
        global::System.Int32 m_Count = (global::System.Int32)(instance.m_Count);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Count, dest);
        // A null list and an empty list both produce no field 3 records.
        if (instance.m_Object == default(global::System.Collections.Generic.List<global::PBMessage.GMObject>)) { }
        else
        {
            foreach (global::PBMessage.GMObject __value in instance.m_Object)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                SubItemToken
                     token = ProtoWriter.StartSubItem(__value, dest);
                Write(__value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the GMUpdateTaskCondition reader: two scalar Int32 fields, plus a repeated field 3
    /// whose consecutive records are read in one pass.
    /// </summary>
    private static global::PBMessage.GMUserPackage Read(global::PBMessage.GMUserPackage instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUserPackage(); ProtoReader.NoteObject(instance, source); }
                    instance.m_PackID = source.ReadInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUserPackage(); ProtoReader.NoteObject(instance, source); }
                    instance.m_Count = source.ReadInt32();
                    continue;
                case 3:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUserPackage(); ProtoReader.NoteObject(instance, source); }
                    global::System.Collections.Generic.List<global::PBMessage.GMObject> list = instance.m_Object;
                    if (list == null) { list = new global::System.Collections.Generic.List<global::PBMessage.GMObject>(); }
                    // Lets the do-while keep taking adjacent field 3 records until a different
                    // header, or the end of the message, appears.
                    int lastFieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // A fresh GMObject is built for each record, because null is passed as the
                        // instance.
                        global::PBMessage.GMObject subInstance = Read((global::PBMessage.GMObject)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(subInstance);
                    } while (source.TryReadFieldHeader(lastFieldNumber));
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.GMUserPackage(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.GMUserPackage(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// All three unsigned fields are always written, zeros included. A cost of 0 still costs two
    /// bytes: header byte 8, then value byte 0.
    /// </summary>
    private static void Write(global::PBMessage.LadderBuyInfo instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.LadderBuyInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderBuyInfo), instance.GetType());
        // A UInt32 varint takes seven bits per byte. For example, 300 encodes as the two bytes
        // 0xAC 0x02, and values below 128 take one byte.
        global::System.UInt32 cost = (global::System.UInt32)(instance.cost);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(cost, dest);
        global::System.UInt32 time = (global::System.UInt32)(instance.time);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(time, dest);
        global::System.UInt32 residueTime = (global::System.UInt32)(instance.residueTime);
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(residueTime, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads fields 1 to 3 as unsigned 32-bit values into the matching members. Other numbers go to
    /// extension data.
    /// </summary>
    private static global::PBMessage.LadderBuyInfo Read(global::PBMessage.LadderBuyInfo instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderBuyInfo(); ProtoReader.NoteObject(instance, source); }
                    instance.cost = source.ReadUInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderBuyInfo(); ProtoReader.NoteObject(instance, source); }
                    instance.time = source.ReadUInt32();
                    continue;
                case 3:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderBuyInfo(); ProtoReader.NoteObject(instance, source); }
                    instance.residueTime = source.ReadUInt32();
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderBuyInfo(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.LadderBuyInfo(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Fields 1 to 5 are always written. Fields 6 to 9, 11 and 12 are written only when non-zero,
    /// and players goes out as repeated field 10. Writing in ascending number order places the
    /// player records between field 9 and field 11.
    /// </summary>
    private static void Write(global::PBMessage.ladderList instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.ladderList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderList), instance.GetType());
        global::System.UInt32 rewardtime = (global::System.UInt32)(instance.rewardtime);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(rewardtime, dest);
        global::System.UInt32 lastBuyTime = (global::System.UInt32)(instance.lastBuyTime);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(lastBuyTime, dest);
        global::System.UInt32 lastChallengeTime = (global::System.UInt32)(instance.lastChallengeTime);
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(lastChallengeTime, dest);
        global::System.UInt32 buyprise = (global::System.UInt32)(instance.buyprise);
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(buyprise, dest);
        global::System.UInt32 buytimes = (global::System.UInt32)(instance.buytimes);
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(buytimes, dest);
        // A zero here produces no field 6, so on the wire it looks the same as a value that was
        // never set. The same holds for fields 7, 8, 9, 11 and 12 below.
        if (instance.m_prisepresitige == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 m_prisepresitige = (global::System.UInt32)(instance.m_prisepresitige);
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(m_prisepresitige, dest);
        }
        if (instance.m_bindgold == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 m_bindgold = (global::System.UInt32)(instance.m_bindgold);
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(m_bindgold, dest);
        }
        if (instance.m_soulstone == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 m_soulstone = (global::System.UInt32)(instance.m_soulstone);
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(m_soulstone, dest);
        }
        if (instance.hasgetreward == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 hasgetreward = (global::System.UInt32)(instance.hasgetreward);
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(hasgetreward, dest);
        }
        // Each player becomes its own length-delimited field 10 record, written by the
        // ladderPlayer writer. A null list and an empty list both write nothing.
        if (instance.players == default(global::System.Collections.Generic.List<global::PBMessage.ladderPlayer>)) { }
        else
        {
            foreach (global::PBMessage.ladderPlayer __value in instance.players)
            {
                ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                SubItemToken
                     token = ProtoWriter.StartSubItem(__value, dest);
                Write(__value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Field 11 follows the player records. A reader's switch handles it the same way wherever
        // it appears in the stream.
        if (instance.cdtime == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 cdtime = (global::System.UInt32)(instance.cdtime);
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(cdtime, dest);
        }
        if (instance.costdiamond == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 costdiamond = (global::System.UInt32)(instance.costdiamond);
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(costdiamond, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the scalar fields 1 to 9, 11 and 12 as unsigned 32-bit values. Consecutive field 10
    /// records are read as ladderPlayer elements, and anything else is kept as extension data.
    /// </summary>
    private static global::PBMessage.ladderList Read(global::PBMessage.ladderList instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.rewardtime = source.ReadUInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.lastBuyTime = source.ReadUInt32();
                    continue;
                case 3:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.lastChallengeTime = source.ReadUInt32();
                    continue;
                case 4:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.buyprise = source.ReadUInt32();
                    continue;
                case 5:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.buytimes = source.ReadUInt32();
                    continue;
                case 6:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.m_prisepresitige = source.ReadUInt32();
                    continue;
                case 7:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.m_bindgold = source.ReadUInt32();
                    continue;
                case 8:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.m_soulstone = source.ReadUInt32();
                    continue;
                case 9:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.hasgetreward = source.ReadUInt32();
                    continue;
                case 10:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    // When players already holds a list, decoded players are appended after its
                    // existing entries, in wire order.
                    global::System.Collections.Generic.List<global::PBMessage.ladderPlayer> list = instance.players;
                    if (list == null) { list = new global::System.Collections.Generic.List<global::PBMessage.ladderPlayer>(); }
                    // Lets the loop take a run of adjacent field 10 records in one pass. A field
                    // 10 record that appears after some other field re-enters this case.
                    int lastFieldNumber = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each player is read from null, so every record yields a separate
                        // ladderPlayer object.
                        global::PBMessage.ladderPlayer subInstance = Read((global::PBMessage.ladderPlayer)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(subInstance);
                    } while (source.TryReadFieldHeader(lastFieldNumber));
                    continue;
                // Fields 11 and 12 are plain unsigned values. Their readers don't depend on zero
                // being skipped on write: an absent field simply leaves the member untouched.
                case 11:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.cdtime = source.ReadUInt32();
                    continue;
                case 12:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    instance.costdiamond = source.ReadUInt32();
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.ladderList(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Two Int32 fields, both always written, so a zero objectid or num still appears on the wire.
    /// </summary>
    private static void Write(global::PBMessage.LadderObject instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.LadderObject)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderObject), instance.GetType());
        global::System.Int32 objectid = (global::System.Int32)(instance.objectid);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(objectid, dest);
        global::System.Int32 num = (global::System.Int32)(instance.num);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads objectid and num as Int32. Other field numbers are kept as extension data.
    /// </summary>
    private static global::PBMessage.LadderObject Read(global::PBMessage.LadderObject instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderObject(); ProtoReader.NoteObject(instance, source); }
                    instance.objectid = source.ReadInt32();
                    continue;
                case 2:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderObject(); ProtoReader.NoteObject(instance, source); }
                    instance.num = source.ReadInt32();
                    continue;
                default:
                    if ((object)instance == null) { instance = new global::PBMessage.LadderObject(); ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null) { instance = new global::PBMessage.LadderObject(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    /// <summary>
    /// Fields 1, 2, 4 to 8 and 10 to 15 are always written. Field 3 is written only for a non-null
    /// name, and fields 16 to 19 only when non-zero. Number 9 is never written here.
    /// </summary>
    private static void Write(global::PBMessage.ladderPlayer instance, ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::PBMessage.ladderPlayer)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderPlayer), instance.GetType());
        global::System.UInt32 roleid = (global::System.UInt32)(instance.roleid);
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(roleid, dest);
        global::System.UInt32 place = (global::System.UInt32)(instance.place);
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(place, dest);
        // Only null counts as the default, so an empty name is still written. It goes out as
        // header byte 26 (field 3, length-delimited) followed by a zero length byte.
        global::System.String playername = instance.playername;
        if (playername == default(global::System.String)) { }
        else
        {
            global::System.String playername0 = (global::System.String)(playername);
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(playername0, dest);
        }
        global::System.UInt32 professionID = (global::System.UInt32)(instance.professionID);
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(professionID, dest);
        global::System.UInt32 level = (global::System.UInt32)(instance.level);
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(level, dest);
        global::System.UInt32 winning = (global::System.UInt32)(instance.winning);
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(winning, dest);
        global::System.UInt32 totalwin = (global::System.UInt32)(instance.totalwin);
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(totalwin, dest);
        global::System.UInt32 challengeLast = (global::System.UInt32)(instance.challengeLast);
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(challengeLast, dest);
        // This member goes out as field 10, and number 9 is skipped, so a reader must map 10 to
        // CDtime.
        global::System.UInt32 CDtime = (global::System.UInt32)(instance.CDtime);
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(CDtime, dest);
        // The Boolean is written as a varint of 0 or 1 on every call, so false still costs two
        // bytes.
        global::System.Boolean isChallenge = (global::System.Boolean)(instance.isChallenge);
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isChallenge, dest);
        global::System.UInt32 mosteverrank = (global::System.UInt32)(instance.mosteverrank);
        ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(mosteverrank, dest);
        global::System.UInt32 fightval = (global::System.UInt32)(instance.fightval);
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(fightval, dest);
        global::System.UInt32 buycount = (global::System.UInt32)(instance.buycount);
        ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(buycount, dest);
        global::System.UInt32 viplevel = (global::System.UInt32)(instance.viplevel);
        ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(viplevel, dest);
        // From field 16 upward the header is 16 << 3 = 128 or more, which needs two varint bytes.
        // Each of fields 16 to 19 therefore costs at least three bytes when present, and skipping
        // zeros saves that.
        if (instance.wuqitype == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 wuqitype = (global::System.UInt32)(instance.wuqitype);
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(wuqitype, dest);
        }
        if (instance.equ_up_type == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 equ_up_type = (global::System.UInt32)(instance.equ_up_type);
            ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(equ_up_type, dest);
        }
        if (instance.equ_mid_type == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 equ_mid_type = (global::System.UInt32)(instance.equ_mid_type);
            ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(equ_mid_type, dest);
        }
        if (instance.equ_down_type == default(global::System.UInt32)) { }
        else
        {
            global::System.UInt32 equ_down_type = (global::System.UInt32)(instance.equ_down_type);
            ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteUInt32(equ_down_type, dest);
        }
        // Extension data captured by an earlier read is appended after field 19, keeping unknown
        // fields in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}

#pragma warning restore 1591
