public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Serializes a GM_NotifyRelive: roleID, posx and posy under fields 2, 3 and 4, then one
    /// length-prefixed GM_BattleRoleInfo entry per element of fullInfo under field 13, and last any
    /// unknown fields kept from an earlier Read. Fields go out in ascending number order, but the
    /// matching Read accepts them in any order because it dispatches on each header it meets.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyRelive obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype, and a null obj already fails at GetType with a
        // NullReferenceException, so callers must pass a non-null instance of exactly this class.
        if(((object)obj).GetType() != typeof(PBMessage.GM_NotifyRelive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyRelive), ((object)obj).GetType());
        {
            uint val0 = obj.roleID;
            // roleID is written even when it is zero. The header is (2 << 3) | 0 = 0x10, so a
            // roleID of 5 encodes as the two bytes 0x10 0x05.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        }
        {
            float val1 = obj.posx;
            // Floats use the Fixed32 wire type, so each coordinate always takes one header byte
            // ((3 << 3) | 5 = 0x1D for posx) plus exactly four payload bytes, whatever the value,
            // including 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(val1, writer);
        }
        {
            float val2 = obj.posy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(val2, writer);
        }
        // A null fullInfo writes nothing for field 13, and so does an empty list, so a reader of
        // the bytes cannot tell the two cases apart.
        if(obj.fullInfo != null) {
            System.Collections.Generic.List<global::PBMessage.GM_BattleRoleInfo> list = obj.fullInfo;
            foreach(global::PBMessage.GM_BattleRoleInfo val3 in list) {
                // Every element gets its own header with wire type String ((13 << 3) | 2 = 0x6A),
                // so the repeated field is written unpacked, one tagged block per role.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited block and returns a token. EndSubItem with
                // that same token closes the block so the nested message's byte length becomes its
                // prefix. The two calls must stay paired around the nested Write, or the
                // surrounding message is corrupted.
                global::ProtoBuf.SubItemToken subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(val3, writer);
                // Overload resolution picks the GM_BattleRoleInfo Write because val3 is statically
                // typed as that class. This is the only place this message recurses into another
                // type.
                Write(val3, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
            }
        }
        // Re-emits fields that Read stored through AppendExtensionData when it met unknown
        // numbers, so such fields survive a read-then-write round trip. The cast requires the
        // message type to implement IExtensible.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Deserializes into obj, or into a new instance when obj is null. It reads headers until
    /// ReadFieldHeader returns 0, which happens at the end of the whole input or of the current
    /// bounded sub-item. When a scalar field appears twice, the later value overwrites the earlier
    /// one. An input with no fields still yields a fresh instance, so the result is never null.
    /// </summary>
    private static PBMessage.GM_NotifyRelive Read(PBMessage.GM_NotifyRelive obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        // Each iteration consumes one header and hands the field number to the switch. The case
        // bodies then read exactly that field's payload, so the next iteration starts on the
        // following header.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 2: {
                // The instance is created lazily on the first field seen, so a caller-supplied obj
                // is filled in place and only fields present in the stream change. The same guard
                // repeats in every case because any field may be the first one on the wire.
                if(obj == null) {
                    global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
                    // Registers the freshly created instance with the reader before any of its
                    // fields are assigned.
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    // ReadUInt32 decodes the varint written by WriteUInt32. The case label 2 must
                    // stay equal to the field number used for roleID in Write, or the value lands
                    // in extension data instead.
                    uint val0 = reader.ReadUInt32();
                    obj.roleID = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    // ReadSingle consumes the four Fixed32 bytes that Write produced for posx;
                    // case 4 does the same for posy.
                    float val0 = reader.ReadSingle();
                    obj.posx = val0;
                }
                break;
            }
            case 4: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    float val0 = reader.ReadSingle();
                    obj.posy = val0;
                }
                break;
            }
            case 13: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                // The entries are collected into the list currently held by fullInfo when there is
                // one.
                System.Collections.Generic.List<global::PBMessage.GM_BattleRoleInfo> list = obj.fullInfo;
                if(list == null) list = new System.Collections.Generic.List<global::PBMessage.GM_BattleRoleInfo>();
                // The current field number, 13, is remembered so TryReadFieldHeader consumes the
                // next header only when it is field 13 again. Adjacent entries are read in this
                // inner loop; any other header is left for the outer switch.
                int num = reader.FieldNumber;
                do {
                    // val0 starts as null so the nested Read builds a new GM_BattleRoleInfo for
                    // each entry instead of merging into a previous one.
                    global::PBMessage.GM_BattleRoleInfo val0 = null;
                    System.Collections.Generic.List<global::PBMessage.GM_BattleRoleInfo> val1 = list;
                    // StartSubItem reads the length prefix and bounds the reader to it, so the
                    // nested Read's header loop ends at this entry's end. EndSubItem then leaves
                    // that bound and resumes the outer message.
                    global::ProtoBuf.SubItemToken subtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    val0 = Read(val0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
                    // Elements are appended in stream order, so the sequence matches the order in
                    // which Write emitted them.
                    val1.Add(val0);
                } while (reader.TryReadFieldHeader(num));
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                // Unknown field numbers, for example a field 20, are kept in the object's
                // extension data rather than dropped. Write's AppendExtensionData sends them out
                // again.
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // Reached only when no field at all was read and no obj was passed in, for instance a
        // zero-length sub-item. The result then carries default values.
        if(obj == null) {
            global::PBMessage.GM_NotifyRelive tmp = new global::PBMessage.GM_NotifyRelive();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GM_NotifyReliveCost. battletype and cost are always written. time, currentTime
    /// and maxTime are skipped when they equal zero.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyReliveCost obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NotifyReliveCost)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyReliveCost), ((object)obj).GetType());
        {
            uint val0 = obj.battletype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // battletype is unsigned, so its varint never needs sign extension. A value of 300
            // encodes as 0x08 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        }
        {
            int val1 = obj.cost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // cost is signed. WriteInt32 sign-extends a negative value to 64 bits, so -1 takes ten
            // varint bytes after the 0x10 header.
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        {
            int val2 = obj.time;
            // A zero time writes nothing for field 3. A Read that merges into an existing obj
            // therefore keeps that obj's old time, while a fresh instance stays at 0, which
            // matches what was sent.
            if(val2 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            }
        }
        {
            int val3 = obj.currentTime;
            // Same zero rule for currentTime: with time 0 and currentTime 7, these two fields
            // produce only 0x20 0x07.
            if(val3 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
        }
        {
            int val4 = obj.maxTime;
            if(val4 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirror of the Write above for fields 1 to 5, using the same lazy-create and merge pattern.
    /// Because Write may omit time, currentTime and maxTime, their absence on the wire leaves
    /// whatever value obj already held.
    /// </summary>
    private static PBMessage.GM_NotifyReliveCost Read(PBMessage.GM_NotifyReliveCost obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    // Read as unsigned to match WriteUInt32 for battletype; the other four fields
                    // use ReadInt32 to match their signed writes.
                    uint val0 = reader.ReadUInt32();
                    obj.battletype = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.cost = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.time = val0;
                }
                break;
            }
            case 4: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.currentTime = val0;
                }
                break;
            }
            case 5: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.maxTime = val0;
                }
                break;
            }
            // Any number other than 1 to 5 is routed to extension storage on the instance.
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // An empty input with a null obj ends here and yields an instance with every field at its
        // default.
        if(obj == null) {
            global::PBMessage.GM_NotifyReliveCost tmp = new global::PBMessage.GM_NotifyReliveCost();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Single-field message: cost goes out under field 1 unconditionally, so a cost of 0 still
    /// costs two bytes, 0x08 0x00.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyReliveFee obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NotifyReliveFee)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyReliveFee), ((object)obj).GetType());
        {
            int val0 = obj.cost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into cost and keeps every other number as extension data. If no header is
    /// present, the final block supplies a new instance whose cost is 0.
    /// </summary>
    private static PBMessage.GM_NotifyReliveFee Read(PBMessage.GM_NotifyReliveFee obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveFee tmp = new global::PBMessage.GM_NotifyReliveFee();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.cost = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyReliveFee tmp = new global::PBMessage.GM_NotifyReliveFee();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NotifyReliveFee tmp = new global::PBMessage.GM_NotifyReliveFee();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes roleID under field 1 as an unsigned varint. Field numbers are scoped per message
    /// type, so this 1 and the 2 that GM_NotifyRelive uses for roleID do not conflict.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyRoleReady obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NotifyRoleReady)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyRoleReady), ((object)obj).GetType());
        {
            uint val0 = obj.roleID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val0, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirror of the Write above: field 1 sets roleID, anything else goes to extension data, and an
    /// empty input still returns an instance.
    /// </summary>
    private static PBMessage.GM_NotifyRoleReady Read(PBMessage.GM_NotifyRoleReady obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRoleReady tmp = new global::PBMessage.GM_NotifyRoleReady();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    uint val0 = reader.ReadUInt32();
                    obj.roleID = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyRoleReady tmp = new global::PBMessage.GM_NotifyRoleReady();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NotifyRoleReady tmp = new global::PBMessage.GM_NotifyRoleReady();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes bigwaveid, smallwaveid and isbigwavestartorend under fields 1 to 3, each one
    /// unconditionally, and then any retained extension fields.
    /// </summary>
    private static void Write(PBMessage.GM_NotifyWaveInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NotifyWaveInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyWaveInfo), ((object)obj).GetType());
        {
            int val0 = obj.bigwaveid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        {
            int val1 = obj.smallwaveid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        {
            bool val2 = obj.isbigwavestartorend;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // Booleans go out as a varint 0 or 1, so false still costs two bytes, 0x18 0x00.
            global::ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fills the three wave fields from fields 1 to 3 in whatever order they arrive. A repeated
    /// field 3 leaves the last boolean read.
    /// </summary>
    private static PBMessage.GM_NotifyWaveInfo Read(PBMessage.GM_NotifyWaveInfo obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyWaveInfo tmp = new global::PBMessage.GM_NotifyWaveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.bigwaveid = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyWaveInfo tmp = new global::PBMessage.GM_NotifyWaveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.smallwaveid = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyWaveInfo tmp = new global::PBMessage.GM_NotifyWaveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    // ReadBoolean pairs with WriteBoolean's varint encoding of the flag.
                    bool val0 = reader.ReadBoolean();
                    obj.isbigwavestartorend = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NotifyWaveInfo tmp = new global::PBMessage.GM_NotifyWaveInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NotifyWaveInfo tmp = new global::PBMessage.GM_NotifyWaveInfo();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes typeid as a 64-bit varint under field 1, then objectnum, flag, subkind and npcid as
    /// 32-bit varints under fields 2 to 5. Every field is written even when it is zero.
    /// </summary>
    private static void Write(PBMessage.GM_NpcShop_BuyObjectPack obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NpcShop_BuyObjectPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_BuyObjectPack), ((object)obj).GetType());
        {
            long val0 = obj.typeid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // A typeid up to 127 takes one varint byte. Larger ids take more bytes, up to ten for
            // negative values.
            global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
        }
        {
            int val1 = obj.objectnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        {
            int val2 = obj.flag;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        }
        {
            int val3 = obj.subkind;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        }
        {
            int val4 = obj.npcid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above. Field 1 must be read with ReadInt64 so a typeid above the 32-bit
    /// range is not truncated; fields 2 to 5 are 32-bit.
    /// </summary>
    private static PBMessage.GM_NpcShop_BuyObjectPack Read(PBMessage.GM_NpcShop_BuyObjectPack obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    long val0 = reader.ReadInt64();
                    obj.typeid = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.objectnum = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.flag = val0;
                }
                break;
            }
            case 4: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.subkind = val0;
                }
                break;
            }
            case 5: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.npcid = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NpcShop_BuyObjectPack tmp = new global::PBMessage.GM_NpcShop_BuyObjectPack();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes goldnum, equipnum, state and moreGold under fields 1 to 4, always in that order and
    /// always present, then the extension fields.
    /// </summary>
    private static void Write(PBMessage.GM_NpcShop_QuickSell_Result obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NpcShop_QuickSell_Result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSell_Result), ((object)obj).GetType());
        {
            int val0 = obj.goldnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        {
            int val1 = obj.equipnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        {
            int val2 = obj.state;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        }
        {
            int val3 = obj.moreGold;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fills the four counters from fields 1 to 4. A field missing from the stream keeps obj's
    /// prior value, or 0 on a fresh instance.
    /// </summary>
    private static PBMessage.GM_NpcShop_QuickSell_Result Read(PBMessage.GM_NpcShop_QuickSell_Result obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.goldnum = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.equipnum = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.state = val0;
                }
                break;
            }
            case 4: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.moreGold = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NpcShop_QuickSell_Result tmp = new global::PBMessage.GM_NpcShop_QuickSell_Result();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes one quick-sell entry: gmid as a 64-bit varint under field 1 and num under field 2.
    /// GM_NpcShop_QuickSellPack's Write emits each of its list elements through this method inside
    /// a length-prefixed block.
    /// </summary>
    private static void Write(PBMessage.GM_NpcShop_QuickSellObject obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NpcShop_QuickSellObject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSellObject), ((object)obj).GetType());
        {
            long val0 = obj.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
        }
        {
            int val1 = obj.num;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads one quick-sell entry. GM_NpcShop_QuickSellPack's Read calls it with a null obj inside
    /// a bounded sub-item, so each entry starts from defaults and stops at its own length.
    /// </summary>
    private static PBMessage.GM_NpcShop_QuickSellObject Read(PBMessage.GM_NpcShop_QuickSellObject obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellObject tmp = new global::PBMessage.GM_NpcShop_QuickSellObject();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    // ReadInt64 pairs with the WriteInt64 used for gmid.
                    long val0 = reader.ReadInt64();
                    obj.gmid = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellObject tmp = new global::PBMessage.GM_NpcShop_QuickSellObject();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.num = val0;
                }
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellObject tmp = new global::PBMessage.GM_NpcShop_QuickSellObject();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        if(obj == null) {
            global::PBMessage.GM_NpcShop_QuickSellObject tmp = new global::PBMessage.GM_NpcShop_QuickSellObject();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes state and npcid under fields 1 and 2, then each element of list as a length-prefixed
    /// GM_NpcShop_QuickSellObject under field 3, and finally any extension fields.
    /// </summary>
    private static void Write(PBMessage.GM_NpcShop_QuickSellPack obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NpcShop_QuickSellPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSellPack), ((object)obj).GetType());
        {
            int val0 = obj.state;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        {
            int val1 = obj.npcid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        // A null or empty list writes no field 3 at all.
        if(obj.list != null) {
            System.Collections.Generic.List<global::PBMessage.GM_NpcShop_QuickSellObject> list = obj.list;
            foreach(global::PBMessage.GM_NpcShop_QuickSellObject val2 in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(val2, writer);
                // Resolves to the GM_NpcShop_QuickSellObject Write above, which puts gmid and num
                // inside the block that StartSubItem opened.
                Write(val2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads state and npcid, and collects every field 3 entry through the
    /// GM_NpcShop_QuickSellObject Read, one entry per length-prefixed block.
    /// </summary>
    private static PBMessage.GM_NpcShop_QuickSellPack Read(PBMessage.GM_NpcShop_QuickSellPack obj, global::ProtoBuf.ProtoReader reader) {

        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch(fieldNumber)
        {
            case 1: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellPack tmp = new global::PBMessage.GM_NpcShop_QuickSellPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.state = val0;
                }
                break;
            }
            case 2: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellPack tmp = new global::PBMessage.GM_NpcShop_QuickSellPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                {
                    int val0 = reader.ReadInt32();
                    obj.npcid = val0;
                }
                break;
            }
            case 3: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellPack tmp = new global::PBMessage.GM_NpcShop_QuickSellPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                System.Collections.Generic.List<global::PBMessage.GM_NpcShop_QuickSellObject> list = obj.list;
                if(list == null) list = new System.Collections.Generic.List<global::PBMessage.GM_NpcShop_QuickSellObject>();
                // Remembering 3 here lets TryReadFieldHeader pull in consecutive entries. For
                // example, three adjacent field 3 blocks are read in one pass of this inner loop.
                int num = reader.FieldNumber;
                do {
                    global::PBMessage.GM_NpcShop_QuickSellObject val0 = null;
                    System.Collections.Generic.List<global::PBMessage.GM_NpcShop_QuickSellObject> val1 = list;
                    global::ProtoBuf.SubItemToken subtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The null argument makes the callee create a new GM_NpcShop_QuickSellObject,
                    // and the sub-item bound keeps it from reading past its entry.
                    val0 = Read(val0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subtoken, reader);
                    val1.Add(val0);
                } while (reader.TryReadFieldHeader(num));
                break;
            }
            default: {
                if(obj == null) {
                    global::PBMessage.GM_NpcShop_QuickSellPack tmp = new global::PBMessage.GM_NpcShop_QuickSellPack();
                    global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
        }
        // With neither fields nor an incoming obj, an instance with default state and npcid is
        // returned.
        if(obj == null) {
            global::PBMessage.GM_NpcShop_QuickSellPack tmp = new global::PBMessage.GM_NpcShop_QuickSellPack();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
            obj = tmp;
        }
        return obj;
    }

    /// <summary>
    /// Writes playerid and count under fields 1 and 2, then each selllist element as a
    /// length-prefixed GM_NpcShop_SellListPack under field 3. count is written as stored; this
    /// method does not compare it with the number of selllist entries.
    /// </summary>
    private static void Write(PBMessage.GM_NpcShop_SellListAllPack obj, global::ProtoBuf.ProtoWriter writer) {
        if(((object)obj).GetType() != typeof(PBMessage.GM_NpcShop_SellListAllPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_SellListAllPack), ((object)obj).GetType());
        {
            int val0 = obj.playerid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
        }
        {
            int val1 = obj.count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        }
        // A null or empty selllist produces no field 3, whatever count holds.
        if(obj.selllist != null) {
            System.Collections.Generic.List<global::PBMessage.GM_NpcShop_SellListPack> list = obj.selllist;
            foreach(global::PBMessage.GM_NpcShop_SellListPack val2 in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subtoken = global::ProtoBuf.ProtoWriter.StartSubItem(val2, writer);
                // Overload resolution picks the GM_NpcShop_SellListPack Write because val2 is
                // statically typed as that class.
                Write(val2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subtoken, writer);
            }
        }
        // Extension fields come after the known fields, so they follow the selllist entries in the
        // output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
}
