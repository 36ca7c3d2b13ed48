/*
 * Converts PBMessage types to and from the protobuf wire format by hand, as static Read and Write
 * overloads on the serializer model, mostly in pairs per message type, with overload resolution
 * picking the right one. Each Write rejects derived types, emits the known fields in ascending
 * field-number order, then appends any extension data held on the object. Each Read loops over
 * field headers until the reader reports none, creates the target lazily on the first field, and
 * sends unknown field numbers into extension data. If no fields arrive, Read returns an empty
 * instance. Repeated message fields call the element type's own Read or Write inside
 * StartSubItem/EndSubItem token pairs, so nested reads and writes must stay balanced.
 */
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Reads fields 1 to 3 as Int32 into type, count and result. A null obj yields a fresh instance.
  /// A non-null obj is filled in place, so any field absent from the stream keeps its current
  /// value.
  /// </summary>
  private static PBMessage.GM_AuctionSaleMultiResult Read(PBMessage.GM_AuctionSaleMultiResult obj, ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          // The instance is created on the first field that arrives, not before. NoteObject
          // registers it with the reader before any value is assigned.
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleMultiResult(), source);
          var typed_val = source.ReadInt32();
          obj.type = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleMultiResult(), source);
          var typed_val1 = source.ReadInt32();
          obj.count = typed_val1;
          break;
        }
        
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleMultiResult(), source);
          var typed_val2 = source.ReadInt32();
          obj.result = typed_val2;
          break;
        }
        
        // Any field number not handled above is kept as extension data on obj rather than dropped.
        // AppendExtensionData needs a target, so obj must exist first.
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleMultiResult(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    // An empty message, such as a zero-length sub-item, leaves obj null after the loop. Creating
    // it here means callers never receive null.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleMultiResult(), source);
    return obj;
  }
  /// <summary>
  /// Writes all five fields unconditionally, so zeros are sent too. obj must be non-null, because
  /// GetType on null throws.
  /// </summary>
  private static void Write(PBMessage.GM_AuctionSaleSingle obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    // Without this check, a derived instance would be encoded with only this type's fields, so any
    // subtype throws instead.
    if (type != typeof(GM_AuctionSaleSingle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_AuctionSaleSingle), type);
    int val = obj.packid;
    // The header packs field number and wire type: field 1 as Variant is (1 << 3) | 0 = 0x08, a
    // single byte.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    int val1 = obj.grid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    // gmid is a long sent with WriteInt64. The read in case 3 below must stay ReadInt64 so the
    // full 64-bit value comes back.
    long val2 = obj.gmid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
    // Int32 variants are sign-extended, so a cost of -1 is encoded as ten bytes, while 0 to 127
    // take one byte.
    int val3 = obj.cost;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    int val4 = obj.duration;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
    // Unknown fields captured by Read are written back after the known ones, so a message can pass
    // through this code without losing data it does not model.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Mirrors the Write above field for field. If the same field number repeats in the stream, the
  /// later value wins, because each case simply overwrites.
  /// </summary>
  private static PBMessage.GM_AuctionSaleSingle Read(PBMessage.GM_AuctionSaleSingle obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          var typed_val = source.ReadInt32();
          obj.packid = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          var typed_val1 = source.ReadInt32();
          obj.grid = typed_val1;
          break;
        }
        
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          var typed_val2 = source.ReadInt64();
          obj.gmid = typed_val2;
          break;
        }
        
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          var typed_val3 = source.ReadInt32();
          obj.cost = typed_val3;
          break;
        }
        
        case 5: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          var typed_val4 = source.ReadInt32();
          obj.duration = typed_val4;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingle(), source);
    return obj;
  }
  /// <summary>
  /// Writes three Int32 fields in number order. A result of 0 still produces its header plus one
  /// value byte.
  /// </summary>
  private static void Write(PBMessage.GM_AuctionSaleSingleResult obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_AuctionSaleSingleResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_AuctionSaleSingleResult), type);
    int val = obj.packid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    int val1 = obj.grid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    int val2 = obj.result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads packid, grid and result from fields 1 to 3; other numbers go to extension data.
  /// </summary>
  private static PBMessage.GM_AuctionSaleSingleResult Read(PBMessage.GM_AuctionSaleSingleResult obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingleResult(), source);
          var typed_val = source.ReadInt32();
          obj.packid = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingleResult(), source);
          var typed_val1 = source.ReadInt32();
          obj.grid = typed_val1;
          break;
        }
        
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingleResult(), source);
          var typed_val2 = source.ReadInt32();
          obj.result = typed_val2;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingleResult(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSaleSingleResult(), source);
    return obj;
  }
  /// <summary>
  /// A single always-written Int32 field, so even sort = 0 costs two bytes: header 0x08 and value
  /// 0x00.
  /// </summary>
  private static void Write(PBMessage.GM_AuctionSort obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_AuctionSort)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_AuctionSort), type);
    int val = obj.sort;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads only field 1; anything else is preserved as extension data.
  /// </summary>
  private static PBMessage.GM_AuctionSort Read(PBMessage.GM_AuctionSort obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSort(), source);
          var typed_val = source.ReadInt32();
          obj.sort = typed_val;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSort(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSort(), source);
    return obj;
  }
  /// <summary>
  /// Field 2 header is (2 &lt;&lt; 3) | 0 = 0x10; both fields are written even when zero.
  /// </summary>
  private static void Write(PBMessage.GM_AuctionSortResult obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_AuctionSortResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_AuctionSortResult), type);
    int val = obj.sort;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    int val1 = obj.result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads sort and result; a message containing only field 2 leaves sort at the instance's
  /// existing value.
  /// </summary>
  private static PBMessage.GM_AuctionSortResult Read(PBMessage.GM_AuctionSortResult obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSortResult(), source);
          var typed_val = source.ReadInt32();
          obj.sort = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSortResult(), source);
          var typed_val1 = source.ReadInt32();
          obj.result = typed_val1;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSortResult(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_AuctionSortResult(), source);
    return obj;
  }
  /// <summary>
  /// The string field is optional: a null noticestr writes no field 1 at all, and Read then leaves
  /// noticestr untouched.
  /// </summary>
  private static void Write(PBMessage.GM_BagFullNotify obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_BagFullNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BagFullNotify), type);
    string val = obj.noticestr;
    if (val != null) {
      // WireType.String is the length-delimited wire type, so the text is preceded by its UTF-8
      // byte length.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(val, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static PBMessage.GM_BagFullNotify Read(PBMessage.GM_BagFullNotify obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BagFullNotify(), source);
          var typed_val = source.ReadString();
          // The null check keeps any existing noticestr when the reader yields null.
          if (typed_val != null) obj.noticestr = typed_val;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BagFullNotify(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BagFullNotify(), source);
    return obj;
  }
  /// <summary>
  /// Writes m_RoleInScene as repeated field 2. The matching Read has a case only for field 2, so a
  /// field 1 in the stream ends up as extension data.
  /// </summary>
  private static void Write(PBMessage.GM_BattleAction obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_BattleAction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BattleAction), type);
    // A null list writes nothing. Each element gets its own field header, so three roles produce
    // three separate field-2 entries rather than one packed block.
    var lst1 = obj.m_RoleInScene;
    if (lst1 != null) {
      foreach (var val1 in lst1) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        // StartSubItem returns a token that EndSubItem uses to close this element's
        // length-delimited block. Each token must be ended before the next element starts.
        var tok12 = ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
        // Overload resolution picks the Write for the element's own message type.
        Write(val1, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok12, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  private static PBMessage.GM_BattleAction Read(PBMessage.GM_BattleAction obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        // All consecutive field-2 entries are consumed here in one pass, not one per outer loop
        // iteration.
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleAction(), source);
          var lst1 = obj.m_RoleInScene;
          if (lst1 == null) {
            lst1 = new System.Collections.Generic.List<GM_NetRoleAction>();
          }
          // The field number is saved so TryReadFieldHeader consumes further headers only while
          // they repeat it. For example, headers 2, 2, 2, 5 give three elements here and leave
          // field 5 for the outer loop's default case.
          var field_num = source.FieldNumber;
          do {
            // StartSubItem limits the nested Read to this element's bytes, so the nested
            // ReadFieldHeader loop returns 0 at the element's end.
            var tok12 = ProtoBuf.ProtoReader.StartSubItem(source);
            // No existing element is passed in, so each iteration reads into a new value.
            var val1 = Read(default(GM_NetRoleAction), source);
            ProtoBuf.ProtoReader.EndSubItem(tok12, source);
            lst1.Add(val1);
          } while (source.TryReadFieldHeader(field_num));
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleAction(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleAction(), source);
    return obj;
  }
  /// <summary>
  /// Unlike the auction messages, the uint fields FBID, FBServerID and hardlevel are skipped when
  /// zero, while result is always written. A reader of a zero-valued field therefore sees no entry
  /// and keeps its current value.
  /// </summary>
  private static void Write(PBMessage.GM_BattleFBServerInfo obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_BattleFBServerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BattleFBServerInfo), type);
    uint val = obj.FBID;
    if (val != default(uint)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      // WriteUInt32 encodes without sign extension, so any uint fits in at most five bytes.
      ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
    }
    uint val1 = obj.FBServerID;
    if (val1 != default(uint)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
    }
    int val2 = obj.result;
    // result has no zero check, so header 0x18 and its value are always present.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    uint val3 = obj.hardlevel;
    if (val3 != default(uint)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Each case assigns directly. The unsigned fields use ReadUInt32 to match the WriteUInt32 calls
  /// above.
  /// </summary>
  private static PBMessage.GM_BattleFBServerInfo Read(PBMessage.GM_BattleFBServerInfo obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
          var typed_val = source.ReadUInt32();
          obj.FBID = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
          var typed_val1 = source.ReadUInt32();
          obj.FBServerID = typed_val1;
          break;
        }
        
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
          var typed_val2 = source.ReadInt32();
          obj.result = typed_val2;
          break;
        }
        
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
          var typed_val3 = source.ReadUInt32();
          obj.hardlevel = typed_val3;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleFBServerInfo(), source);
    return obj;
  }
  /// <summary>
  /// Writes info as repeated field 1 using the same per-element sub-item framing as
  /// GM_BattleAction.
  /// </summary>
  private static void Write(PBMessage.GM_battlePosition obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_battlePosition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_battlePosition), type);
    var lst1 = obj.info;
    if (lst1 != null) {
      foreach (var val1 in lst1) {
        // WireType.String here marks the length-delimited framing of a nested message, not text.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        var tok12 = ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
        Write(val1, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok12, dest);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads every consecutive field-1 entry as a GM_PositionInfo element; other field numbers become
  /// extension data.
  /// </summary>
  private static PBMessage.GM_battlePosition Read(PBMessage.GM_battlePosition obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_battlePosition(), source);
          var lst1 = obj.info;
          if (lst1 == null) {
            lst1 = new System.Collections.Generic.List<GM_PositionInfo>();
          }
          // Stops collecting as soon as the next header is not field 1, handing that header back
          // to the outer loop.
          var field_num = source.FieldNumber;
          do {
            var tok12 = ProtoBuf.ProtoReader.StartSubItem(source);
            var val1 = Read(default(GM_PositionInfo), source);
            ProtoBuf.ProtoReader.EndSubItem(tok12, source);
            lst1.Add(val1);
          } while (source.TryReadFieldHeader(field_num));
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_battlePosition(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_battlePosition(), source);
    return obj;
  }
  /// <summary>
  /// Field numbers are 1, 2, 3 and 5. Nothing is written as 4, and a field 4 arriving in Read falls
  /// to default and is held as extension data.
  /// </summary>
  private static void Write(PBMessage.GM_BattlePVE_Request obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_BattlePVE_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BattlePVE_Request), type);
    int val = obj.PVESceneID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val, dest);
    int val1 = obj.hardlevel;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    // roleid is a uint written with WriteUInt32, while the other three are Int32. Case 3 in Read
    // must stay ReadUInt32 to match.
    uint val2 = obj.roleid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
    int val3 = obj.chapterid;
    // Field 5 as Variant gives header (5 << 3) | 0 = 0x28.
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads the four known fields; each one overwrites the instance member, and absent ones keep
  /// their current values.
  /// </summary>
  private static PBMessage.GM_BattlePVE_Request Read(PBMessage.GM_BattlePVE_Request obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
          var typed_val = source.ReadInt32();
          obj.PVESceneID = typed_val;
          break;
        }
        
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
          var typed_val1 = source.ReadInt32();
          obj.hardlevel = typed_val1;
          break;
        }
        
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
          var typed_val2 = source.ReadUInt32();
          obj.roleid = typed_val2;
          break;
        }
        
        case 5: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
          var typed_val3 = source.ReadInt32();
          obj.chapterid = typed_val3;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattlePVE_Request(), source);
    return obj;
  }
  /// <summary>
  /// WriteBoolean emits a one-byte variant, 1 for true and 0 for false, and it is written even when
  /// false.
  /// </summary>
  private static void Write(PBMessage.GM_BattleResult obj, ProtoBuf.ProtoWriter dest) {
    var type = obj.GetType();
    if (type != typeof(GM_BattleResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_BattleResult), type);
    bool val = obj.battleResult;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Reads field 1 as a boolean into battleResult; an empty message returns a new instance without
  /// setting it.
  /// </summary>
  private static PBMessage.GM_BattleResult Read(PBMessage.GM_BattleResult obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleResult(), source);
          var typed_val = source.ReadBoolean();
          obj.battleResult = typed_val;
          break;
        }
        
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleResult(), source);
          source.AppendExtensionData(obj);
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new GM_BattleResult(), source);
    return obj;
  }
}
