public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a GM_MagicTowerInfo from the reader, which is positioned at the start of the
    /// message body. If a non-null instance is passed in, decoded fields overwrite its members in
    /// place. Fields absent from the stream leave their members as they were.
    /// </summary>
    private static global::PBMessage.GM_MagicTowerInfo Read(global::PBMessage.GM_MagicTowerInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when nested, which ends the loop. Fields are handled in wire order, so if the
        // same number appears twice the last value wins.
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                // The instance is created only when the first field arrives. NoteObject registers
                // it with the reader right after construction, so later references to this object
                // during the same read can resolve to it.
                if (instance == null) { instance = new global::PBMessage.GM_MagicTowerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                // Field 1 is read as a varint-encoded Int32 into curfloor; field 2 below does the
                // same for nowpiece.
                num = source.ReadInt32();
                instance.curfloor = num;
                break;
            }
            case 2:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MagicTowerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.nowpiece = num;
                break;
            }
            // Any field number other than 1 or 2 lands here. AppendExtensionData stores its raw
            // bytes on the instance instead of dropping them, so a later write can emit them
            // again.
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MagicTowerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // For an empty body the loop never runs, so this line still creates a fresh object. Read
        // therefore never returns null, even when it is called with null and receives no fields.
        if (instance == null) { instance = new global::PBMessage.GM_MagicTowerInfo(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_Mail as a sequence of tagged fields in ascending field-number order,
    /// followed by any stored extension data. The instance must be non-null, because GetType is
    /// called on it first.
    /// </summary>
    private static void Write(global::PBMessage.GM_Mail instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The comparison is on exact runtime type, so a subclass of GM_Mail is rejected through
        // ThrowUnexpectedSubtype rather than being written with only the base fields.
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_Mail)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Mail), instance.GetType());
        {
            // roleId is emitted even when it is 0. A zero value still costs two bytes on the wire:
            // one for the tag and one for the varint.
            int num = instance.roleId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            string str = instance.name;
            // name, subject and word are skipped only when null. An empty string is still written
            // as field header plus a zero length, so the reader sees it and assigns "".
            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        {
            string str = instance.subject;
            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        {
            string str = instance.word;
            if(str != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        {
            string str = instance.time;
            // time is the only string here that is also skipped when empty. For example, time = ""
            // writes nothing for field 5. On reading, the member is never assigned and keeps
            // whatever value the receiving instance already held.
            if(str != null && str != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
        }
        {
            uint num = instance.state;
            // state is omitted when it is 0, so a reader cannot tell an explicit 0 from an absent
            // field.
            if(num != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
            }
        }
        {
            // type, unlike state, is written unconditionally, so a value of 0 is still
            // transmitted.
            uint num = instance.type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_MailItem> list = instance.items;
            // A null list and an empty list both produce no bytes for field 8. Each element is
            // written as its own field-8 entry rather than as one packed block.
            if(list != null)
            {
                    foreach(global::PBMessage.GM_MailItem item in list)
                    {
                        // The order matters. The header uses WireType.String because a nested
                        // message is length-delimited. StartSubItem opens the length frame before
                        // the item's fields are written, and EndSubItem closes it with the token
                        // it returned. Swapping or skipping any of these calls corrupts the
                        // framing of everything that follows.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
            }
        }
        {
            // Field 9 is not used; numbering jumps from 8 to 10. gmid and petGmid are unsigned
            // 64-bit varints, each omitted when 0.
            ulong num = instance.gmid;
            if(num != default(ulong))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
            }
        }
        {
            ulong num = instance.petGmid;
            if(num != default(ulong))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(num, dest);
            }
        }
        {
            // leftTime, keepTime and mailSource are skipped only when exactly 0. A negative value
            // such as -1 is written, and as a protobuf Int32 varint it is sign-extended to ten
            // bytes.
            int num = instance.leftTime;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        {
            int num = instance.keepTime;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        {
            int num = instance.mailSource;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        // Unknown fields captured by an earlier Read are re-emitted after all known fields. This
        // lets a message pass through this model without losing data it does not understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_Mail field by field, creating the instance lazily as the other Read methods do.
    /// The result is non-null even for an empty body.
    /// </summary>
    private static global::PBMessage.GM_Mail Read(global::PBMessage.GM_Mail instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.roleId = num;
                break;
            }
            case 2:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                string str = default(string);
                str = source.ReadString();
                // ReadString yields a string for a present field, and the null guard means an
                // assignment never clears an existing member to null.
                if(str != null) instance.name = str;
                break;
            }
            case 3:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                string str = default(string);
                str = source.ReadString();
                if(str != null) instance.subject = str;
                break;
            }
            case 4:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                string str = default(string);
                str = source.ReadString();
                if(str != null) instance.word = str;
                break;
            }
            case 5:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                string str = default(string);
                str = source.ReadString();
                if(str != null) instance.time = str;
                break;
            }
            case 6:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                uint num = default(uint);
                num = source.ReadUInt32();
                instance.state = num;
                break;
            }
            case 7:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                uint num = default(uint);
                num = source.ReadUInt32();
                instance.type = num;
                break;
            }
            case 8:
            {
                // Field 8 carries a repeated nested message. The list is taken from instance.items
                // when present, otherwise a new one is built locally for the items read in this
                // pass.
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                global::System.Collections.Generic.List<global::PBMessage.GM_MailItem> list = instance.items;
                if(list == null) list = new global::System.Collections.Generic.List<global::PBMessage.GM_MailItem>();
                // The current field number is remembered so that the loop below can consume
                // directly following entries with the same number in one pass.
                int subft = source.FieldNumber;
                do
                {
                    global::PBMessage.GM_MailItem newItem;
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read therefore stops at the item's end, when its
                        // ReadFieldHeader returns 0. EndSubItem then restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read construct a fresh GM_MailItem for
                        // every entry, so items never share one object.
                        newItem = Read((PBMessage.GM_MailItem)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    // TryReadFieldHeader in the loop condition consumes the next header only if it
                    // is again field 8. For example, three adjacent item entries are read in one
                    // pass. If another field comes in between, the next field-8 entry re-enters
                    // this case later.
                    list.Add(newItem);
                }
                while(source.TryReadFieldHeader(subft));
                break;
            }
            // No case exists for field 9, so a field 9 arriving from another encoder falls to the
            // default branch and is kept as extension data.
            case 10:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                ulong num = default(ulong);
                num = source.ReadUInt64();
                instance.gmid = num;
                break;
            }
            case 11:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                ulong num = default(ulong);
                num = source.ReadUInt64();
                instance.petGmid = num;
                break;
            }
            case 12:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.leftTime = num;
                break;
            }
            case 13:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.keepTime = num;
                break;
            }
            case 14:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.mailSource = num;
                break;
            }
            // Unrecognised field numbers are stored through AppendExtensionData so that Write can
            // reproduce them after the known fields.
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_Mail(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises one GM_MailItem, the nested message used for field 8 of GM_Mail. Field 2 is not
    /// used, so the numbers run 1, 3, 4, 5, 6, 7.
    /// </summary>
    private static void Write(global::PBMessage.GM_MailItem instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_MailItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_MailItem), instance.GetType());
        {
            // gmid here is a signed 64-bit value written even when 0, unlike the unsigned,
            // zero-skipped gmid of GM_Mail. typeId and num below are likewise always emitted.
            long num = instance.gmid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        {
            int num = instance.typeId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.num;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            // indate, seal and equiplv are each left out when 0. A round trip of a zero value
            // therefore relies on the receiving instance already holding that value.
            int num = instance.indate;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        {
            int num = instance.seal;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        {
            int num = instance.equiplv;
            if(num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        // Any extension data previously captured for this item is written last, inside the item's
        // own length frame opened by the caller.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes one GM_MailItem. When called from the GM_Mail reader, the enclosing sub-item limit
    /// makes the loop end at the item's boundary rather than at the end of the whole stream.
    /// </summary>
    private static global::PBMessage.GM_MailItem Read(global::PBMessage.GM_MailItem instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num = default(long);
                num = source.ReadInt64();
                instance.gmid = num;
                break;
            }
            // There is no case 2, so a field 2 on the wire goes to the default branch and is
            // preserved as extension data.
            case 3:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.typeId = num;
                break;
            }
            case 4:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.num = num;
                break;
            }
            case 5:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.indate = num;
                break;
            }
            case 6:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.seal = num;
                break;
            }
            case 7:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.equiplv = num;
                break;
            }
            // Fields outside the handled numbers 1 and 3 to 7 are appended to the instance's
            // extension data.
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_MailItem(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_MailOperate. roleId and gmid are always written, while itemGmid is optional
    /// and omitted when 0.
    /// </summary>
    private static void Write(global::PBMessage.GM_MailOperate instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_MailOperate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_MailOperate), instance.GetType());
        {
            int num = instance.roleId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            long num = instance.gmid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        {
            // With itemGmid = 0 the message holds only fields 1 and 2. A reader then leaves
            // itemGmid at the receiving instance's existing value.
            long num = instance.itemGmid;
            if(num != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_MailOperate, merging into the given instance or into a lazily created one.
    /// Unknown fields are kept as extension data.
    /// </summary>
    private static global::PBMessage.GM_MailOperate Read(global::PBMessage.GM_MailOperate instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailOperate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.roleId = num;
                break;
            }
            case 2:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailOperate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num = default(long);
                num = source.ReadInt64();
                instance.gmid = num;
                break;
            }
            case 3:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailOperate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num = default(long);
                num = source.ReadInt64();
                instance.itemGmid = num;
                break;
            }
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MailOperate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_MailOperate(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_MasterChange. The message has a single unsigned field, and it is always
    /// written.
    /// </summary>
    private static void Write(global::PBMessage.GM_MasterChange instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_MasterChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_MasterChange), instance.GetType());
        {
            // roleID is written as a UInt32 varint, so for example the value 300 takes two bytes
            // after the tag.
            uint num = instance.roleID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_MasterChange. With an empty body the loop does nothing, and the trailing
    /// creation step still returns a new, non-null instance.
    /// </summary>
    private static global::PBMessage.GM_MasterChange Read(global::PBMessage.GM_MasterChange instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MasterChange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                uint num = default(uint);
                num = source.ReadUInt32();
                instance.roleID = num;
                break;
            }
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MasterChange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_MasterChange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_Mine. All four fields are written unconditionally, so even an all-zero mine
    /// produces four tagged values.
    /// </summary>
    private static void Write(global::PBMessage.GM_Mine instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_Mine)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Mine), instance.GetType());
        {
            long num = instance.mineId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        {
            // isSelf is carried as a plain Int32 rather than a boolean, so any integer value
            // passes through unchanged.
            int num = instance.isSelf;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            // posX and posY are signed Int32 varints. Non-negative coordinates stay short, for
            // example 5 takes one byte after the tag. A negative coordinate is sign-extended to
            // ten bytes.
            int num = instance.posX;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.posY;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_Mine field by field. Fields 1 to 4 map to mineId, isSelf, posX and posY, and
    /// any other number becomes extension data.
    /// </summary>
    private static global::PBMessage.GM_Mine Read(global::PBMessage.GM_Mine instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num = default(long);
                num = source.ReadInt64();
                instance.mineId = num;
                break;
            }
            case 2:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.isSelf = num;
                break;
            }
            case 3:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.posX = num;
                break;
            }
            case 4:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.posY = num;
                break;
            }
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_Mine(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_MineDisapear, carrying only mineId. It is written even when 0, so the
    /// message is never empty apart from extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_MineDisapear instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_MineDisapear)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_MineDisapear), instance.GetType());
        {
            long num = instance.mineId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_MineDisapear. If field 1 appears more than once, the last value read replaces
    /// the earlier ones.
    /// </summary>
    private static global::PBMessage.GM_MineDisapear Read(global::PBMessage.GM_MineDisapear instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MineDisapear(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                long num = default(long);
                num = source.ReadInt64();
                instance.mineId = num;
                break;
            }
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_MineDisapear(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_MineDisapear(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises one GM_ModuleFightValue, the element type of the GM_ModuleFightValueResult list.
    /// Its three Int32 fields are always written, including zeros.
    /// </summary>
    private static void Write(global::PBMessage.GM_ModuleFightValue instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_ModuleFightValue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ModuleFightValue), instance.GetType());
        {
            int num = instance.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.fightvalue;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.fullvalue;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes one GM_ModuleFightValue. It reads within the sub-item limit set by the list reader,
    /// so it stops at the element's end.
    /// </summary>
    private static global::PBMessage.GM_ModuleFightValue Read(global::PBMessage.GM_ModuleFightValue instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.id = num;
                break;
            }
            case 2:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.fightvalue = num;
                break;
            }
            case 3:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                int num = default(int);
                num = source.ReadInt32();
                instance.fullvalue = num;
                break;
            }
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_ModuleFightValueResult, whose only content is a repeated nested field 1. A
    /// null or empty list yields an empty body apart from extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_ModuleFightValueResult instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_ModuleFightValueResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ModuleFightValueResult), instance.GetType());
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_ModuleFightValue> list = instance.modulefightvalue;
            if(list != null)
            {
                    // Each element gets its own field-1 header and length frame. The overload
                    // resolved for Write(item, dest) is the GM_ModuleFightValue writer, so the
                    // nested fields land inside the frame.
                    foreach(global::PBMessage.GM_ModuleFightValue item in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Decodes a GM_ModuleFightValueResult. Field 1 is a repeated sub-message, read with the same
    /// grouped loop that GM_Mail uses for its items.
    /// </summary>
    private static global::PBMessage.GM_ModuleFightValueResult Read(global::PBMessage.GM_ModuleFightValueResult instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValueResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                global::System.Collections.Generic.List<global::PBMessage.GM_ModuleFightValue> list = instance.modulefightvalue;
                if(list == null) list = new global::System.Collections.Generic.List<global::PBMessage.GM_ModuleFightValue>();
                // The field number is captured so that TryReadFieldHeader at the loop's end keeps
                // consuming adjacent field-1 entries. It stops at the first different header or at
                // the end of data.
                int subft = source.FieldNumber;
                do
                {
                    global::PBMessage.GM_ModuleFightValue newItem;
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is decoded into a new GM_ModuleFightValue, because null is
                        // passed as the instance. The StartSubItem and EndSubItem pair around it
                        // bounds the read to that entry's length.
                        newItem = Read((PBMessage.GM_ModuleFightValue)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    list.Add(newItem);
                }
                while(source.TryReadFieldHeader(subft));
                break;
            }
            // Any field other than 1 is stored as extension data on the result object.
            default:
            {
                if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValueResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null) { instance = new global::PBMessage.GM_ModuleFightValueResult(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
    
    
    /// <summary>
    /// Serialises a GM_MpChangeNotify as three always-present Int32 fields, followed by any
    /// extension data. The exact-type check rejects subclasses before anything is written.
    /// </summary>
    private static void Write(global::PBMessage.GM_MpChangeNotify instance, global::ProtoBuf.ProtoWriter dest)
    {
        if((object)instance.GetType() != (object)typeof(global::PBMessage.GM_MpChangeNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_MpChangeNotify), instance.GetType());
        {
            int num = instance.roleId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.roleType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            // mpChange is a signed Int32 written even when 0. A negative change, for example -20,
            // is therefore encoded as a ten-byte sign-extended varint.
            int num = instance.mpChange;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Extension data goes after the known fields, matching the order every other Write in this
        // class uses.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
