public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
  // Serializer for: PBMessage.GM_ChooseArea
  private static void Write(PBMessage.GM_ChooseArea message, ProtoBuf.ProtoWriter writer)
  {
    // `message` must be non-null, because `GetType` on null throws before anything is written.
    // Only the exact type is accepted: any derived instance is rejected through
    // `ThrowUnexpectedSubtype` before a single byte is emitted.
    if(message.GetType() != typeof(PBMessage.GM_ChooseArea))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ChooseArea), message.GetType());
    }

    // Write field 1: m_Account
    int account = message.m_Account;
    // The tag is (1 << 3) | 0 = 0x08, so an account of 150 goes out as 08 96 01. This field is
    // written even when it is zero. A negative int32 written as a varint is sign-extended and
    // takes 10 bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(account, writer);

    // Write field 2: m_AreaID
    int areaId = message.m_AreaID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(areaId, writer);

    // Write field 3: m_RandStr
    string randStr = message.m_RandStr;
    // A null string is left out entirely, and a reader then leaves its own `m_RandStr` untouched.
    // An empty but non-null string is still written, as the header followed by a zero length.
    if(randStr != null)
    {
      // The tag is (3 << 3) | 2 = 0x1A. `WriteString` follows it with a varint length and the
      // UTF-8 bytes.
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); // Field header of type string.
      ProtoBuf.ProtoWriter.WriteString(randStr, writer);
    }

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Read merges the wire data into `message` when one is passed and otherwise creates an instance
  /// lazily. Fields may arrive in any order. For a scalar field that appears twice, the later value
  /// overwrites the earlier one. Fields absent from the input keep whatever value the instance
  /// already held.
  /// </summary>
  private static PBMessage.GM_ChooseArea Read(PBMessage.GM_ChooseArea message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    // `ReadFieldHeader` returns 0 once the message's bytes are used up, which ends the loop. Every
    // positive value is a field number to dispatch on.
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: m_Account
          if(message == null)
          {
            // The instance is created only when the first field needs somewhere to go.
            // `NoteObject` registers it with the reader before any of its fields are assigned.
            PBMessage.GM_ChooseArea created = new PBMessage.GM_ChooseArea();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int account = reader.ReadInt32();
          message.m_Account = account;
          // `continue` jumps straight to the next header, so known fields never reach the
          // extension handling below the switch.
          continue;

        case 2:
          // Read field 2: m_AreaID
          if(message == null)
          {
            PBMessage.GM_ChooseArea created = new PBMessage.GM_ChooseArea();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int areaId = reader.ReadInt32();
          message.m_AreaID = areaId;
          continue;

        case 3:
          // Read field 3: m_RandStr
          if(message == null)
          {
            PBMessage.GM_ChooseArea created = new PBMessage.GM_ChooseArea();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          string randStr = reader.ReadString();
          // The null check keeps any value that was already on the instance if `ReadString` yields
          // nothing.
          if(randStr != null)
          {
            message.m_RandStr = randStr;
          }
          continue;
      }
     
      // Control gets here only for field numbers the switch does not list, since there is no
      // default case. Such a field is kept as extension data on the message. The matching `Write`
      // then re-emits it through `AppendExtensionData` after the known fields, so unknown fields
      // survive a read-then-write round trip.
      if(message == null)
      {
        PBMessage.GM_ChooseArea created = new PBMessage.GM_ChooseArea();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // With empty input the loop never runs and this block supplies a fresh instance, so Read never
    // returns null. For example, a zero-length payload yields a new `GM_ChooseArea` with its
    // default field values.
    if(message == null)
    {
      PBMessage.GM_ChooseArea created = new PBMessage.GM_ChooseArea();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_ChooseAreaReturn
  private static void Write(PBMessage.GM_ChooseAreaReturn message, ProtoBuf.ProtoWriter writer)
  {
    // Same precondition as every `Write` here: `message` must be non-null and of exactly this
    // type.
    if(message.GetType() != typeof(PBMessage.GM_ChooseAreaReturn))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ChooseAreaReturn), message.GetType());
    }

    // Write field 1: m_Result
    int result = message.m_Result;
    // `m_Result` is always written with tag 0x08, even when it is zero, so a receiver always gets
    // an explicit result code.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(result, writer);

    // Write field 2: m_ServerIP
    string serverIp = message.m_ServerIP;
    // `m_ServerIP` and `m_Password` are each skipped when null. The receiving instance then keeps
    // its own values for those fields.
    if(serverIp != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); // Field header of type string.
      ProtoBuf.ProtoWriter.WriteString(serverIp, writer);
    }

    // Write field 3: m_Password
    string password = message.m_Password;
    if(password != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); // Field header of type string.
      ProtoBuf.ProtoWriter.WriteString(password, writer);
    }

    // Write field 4: m_PortNumber
    int portNumber = message.m_PortNumber;
    // The tag is (4 << 3) | 0 = 0x20. A port of 8080 is encoded as 20 90 3F: the low seven bits,
    // 16, carry the continuation bit (0x90), and the remaining 63 follows as 0x3F.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(portNumber, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// This uses the same merge-or-create pattern as the other readers: fields present overwrite the
  /// instance and absent ones are left alone.
  /// </summary>
  private static PBMessage.GM_ChooseAreaReturn Read(PBMessage.GM_ChooseAreaReturn message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: m_Result
          if(message == null)
          {
            PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int result = reader.ReadInt32();
          message.m_Result = result;
          continue;

        case 2:
          // Read field 2: m_ServerIP
          if(message == null)
          {
            PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // `ReadString` consumes the length prefix and the bytes of field 2. A null result leaves
          // `m_ServerIP` as it was.
          string serverIp = reader.ReadString();
          if(serverIp != null)
          {
            message.m_ServerIP = serverIp;
          }
          continue;

        case 3:
          // Read field 3: m_Password
          if(message == null)
          {
            PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          string password = reader.ReadString();
          if(password != null)
          {
            message.m_Password = password;
          }
          continue;

        case 4:
          // Read field 4: m_PortNumber
          if(message == null)
          {
            PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Field 4 is read as an int32 varint to match `WriteInt32` on the writing side. Decoding
          // 20 90 3F gives back 8080.
          int portNumber = reader.ReadInt32();
          message.m_PortNumber = portNumber;
          continue;
      }
     
      // Any field number other than 1 to 4 is stored as extension data rather than discarded.
      if(message == null)
      {
        PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // An empty payload still produces an instance, with every field at its default.
    if(message == null)
    {
      PBMessage.GM_ChooseAreaReturn created = new PBMessage.GM_ChooseAreaReturn();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_ClientTimeReturn
  private static void Write(PBMessage.GM_ClientTimeReturn message, ProtoBuf.ProtoWriter writer)
  {
    // Rejects null (through the `GetType` call) and any subtype before writing.
    if(message.GetType() != typeof(PBMessage.GM_ClientTimeReturn))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ClientTimeReturn), message.GetType());
    }

    // Write field 1: clientTime
    long clientTime = message.clientTime;
    // `clientTime` is a 64-bit varint, 1 to 10 bytes long. Values up to 127 take a single byte
    // after the 0x08 tag, and any negative value takes the full 10.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt64(clientTime, writer);

    // Write field 2: timedelay
    int timeDelay = message.timedelay;
    // `timedelay` is narrower than `clientTime` and is written as an int32 varint under tag 0x10.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(timeDelay, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_ClientTimeReturn Read(PBMessage.GM_ClientTimeReturn message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: clientTime
          if(message == null)
          {
            PBMessage.GM_ClientTimeReturn created = new PBMessage.GM_ClientTimeReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Field 1 must be read with `ReadInt64`, matching `WriteInt64`. Reading it as int32
          // would not cover values above the int32 range.
          long clientTime = reader.ReadInt64();
          message.clientTime = clientTime;
          continue;

        case 2:
          // Read field 2: timedelay
          if(message == null)
          {
            PBMessage.GM_ClientTimeReturn created = new PBMessage.GM_ClientTimeReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int timeDelay = reader.ReadInt32();
          message.timedelay = timeDelay;
          continue;
      }
     
      // Unknown fields of `GM_ClientTimeReturn` are retained as extension data for later
      // re-serialisation.
      if(message == null)
      {
        PBMessage.GM_ClientTimeReturn created = new PBMessage.GM_ClientTimeReturn();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // A message with no fields still returns a new `GM_ClientTimeReturn` rather than null.
    if(message == null)
    {
      PBMessage.GM_ClientTimeReturn created = new PBMessage.GM_ClientTimeReturn();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_ClimbResult
  private static void Write(PBMessage.GM_ClimbResult message, ProtoBuf.ProtoWriter writer)
  {
    // Null or a derived type fails here before any output is produced.
    if(message.GetType() != typeof(PBMessage.GM_ClimbResult))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ClimbResult), message.GetType());
    }

    // Write field 1: result
    int result = message.result;
    // All three int fields are written unconditionally, in the order 1, 2, 3. For example,
    // `result` 0 produces the two bytes 08 00.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(result, writer);

    // Write field 2: curfloor
    int curFloor = message.curfloor;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(curFloor, writer);

    // Write field 3: nowpiece
    int nowPiece = message.nowpiece;
    // The tag for field 3 is 0x18. A `nowpiece` of 300 follows it as AC 02.
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(nowPiece, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Same lazy-create reader. Fields 1 to 3 go into `result`, `curfloor` and `nowpiece`.
  /// </summary>
  private static PBMessage.GM_ClimbResult Read(PBMessage.GM_ClimbResult message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: result
          if(message == null)
          {
            PBMessage.GM_ClimbResult created = new PBMessage.GM_ClimbResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Each case overwrites its field, so if `result` appears twice in the stream the second
          // value is kept.
          int result = reader.ReadInt32();
          message.result = result;
          continue;

        case 2:
          // Read field 2: curfloor
          if(message == null)
          {
            PBMessage.GM_ClimbResult created = new PBMessage.GM_ClimbResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int curFloor = reader.ReadInt32();
          message.curfloor = curFloor;
          continue;

        case 3:
          // Read field 3: nowpiece
          if(message == null)
          {
            PBMessage.GM_ClimbResult created = new PBMessage.GM_ClimbResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int nowPiece = reader.ReadInt32();
          message.nowpiece = nowPiece;
          continue;
      }
     
      // Fields outside 1 to 3 are kept as extension data on the message.
      if(message == null)
      {
        PBMessage.GM_ClimbResult created = new PBMessage.GM_ClimbResult();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // Guarantees a non-null return when the stream holds no fields.
    if(message == null)
    {
      PBMessage.GM_ClimbResult created = new PBMessage.GM_ClimbResult();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CommitTask
  private static void Write(PBMessage.GM_CommitTask message, ProtoBuf.ProtoWriter writer)
  {
    // Only an exact `GM_CommitTask` instance is accepted.
    if(message.GetType() != typeof(PBMessage.GM_CommitTask))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CommitTask), message.GetType());
    }

    // Write field 1: m_gmid
    long gmId = message.m_gmid;
    // `m_gmid` is a 64-bit varint under tag 0x08, so a small id such as 42 costs one byte (2A)
    // after the tag.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt64(gmId, writer);

    // Write field 2: m_object
    int objectId = message.m_object;
    // `m_object` uses tag 0x10 and is always written, including when it is zero.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(objectId, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CommitTask Read(PBMessage.GM_CommitTask message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: m_gmid
          if(message == null)
          {
            PBMessage.GM_CommitTask created = new PBMessage.GM_CommitTask();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Read as int64, mirroring `WriteInt64` in the writer.
          long gmId = reader.ReadInt64();
          message.m_gmid = gmId;
          continue;

        case 2:
          // Read field 2: m_object
          if(message == null)
          {
            PBMessage.GM_CommitTask created = new PBMessage.GM_CommitTask();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int objectId = reader.ReadInt32();
          message.m_object = objectId;
          continue;
      }
     
      // Unknown fields of `GM_CommitTask` are stored as extension data.
      if(message == null)
      {
        PBMessage.GM_CommitTask created = new PBMessage.GM_CommitTask();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // A zero-length payload yields a fresh `GM_CommitTask`.
    if(message == null)
    {
      PBMessage.GM_CommitTask created = new PBMessage.GM_CommitTask();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CommonfloatChangeNotify
  private static void Write(PBMessage.GM_CommonfloatChangeNotify message, ProtoBuf.ProtoWriter writer)
  {
    // Rejects null and subclasses before writing.
    if(message.GetType() != typeof(PBMessage.GM_CommonfloatChangeNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CommonfloatChangeNotify), message.GetType());
    }

    // Write field 1: property
    int property = message.property;
    // `property` is an int32 varint under tag 0x08. The same layout is used by the int32 and int64
    // change notifications below.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(property, writer);

    // Write field 2: value
    float value = message.value;
    // The tag is (2 << 3) | 5 = 0x15. The value follows as four little-endian IEEE 754 bytes, so
    // 1.0f is written as 15 00 00 80 3F.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer); // Field header of type 32-bit.
    ProtoBuf.ProtoWriter.WriteSingle(value, writer); // Writing float with fixed 4 bytes.

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CommonfloatChangeNotify Read(PBMessage.GM_CommonfloatChangeNotify message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: property
          if(message == null)
          {
            PBMessage.GM_CommonfloatChangeNotify created = new PBMessage.GM_CommonfloatChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int property = reader.ReadInt32();
          message.property = property;
          continue;

        case 2:
          // Read field 2: value
          if(message == null)
          {
            PBMessage.GM_CommonfloatChangeNotify created = new PBMessage.GM_CommonfloatChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // `ReadSingle` consumes exactly four bytes, matching the fixed32 wire type that the
          // writer uses for field 2.
          float value = reader.ReadSingle();
          message.value = value;
          continue;
      }
     
      // Fields other than 1 and 2 become extension data on the message.
      if(message == null)
      {
        PBMessage.GM_CommonfloatChangeNotify created = new PBMessage.GM_CommonfloatChangeNotify();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // An empty input still produces an instance rather than null.
    if(message == null)
    {
      PBMessage.GM_CommonfloatChangeNotify created = new PBMessage.GM_CommonfloatChangeNotify();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_Commonint32ChangeNotify
  private static void Write(PBMessage.GM_Commonint32ChangeNotify message, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact `GM_Commonint32ChangeNotify` type passes this check.
    if(message.GetType() != typeof(PBMessage.GM_Commonint32ChangeNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Commonint32ChangeNotify), message.GetType());
    }

    // Write field 1: property
    int property = message.property;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(property, writer);

    // Write field 2: value
    int value = message.value;
    // Unlike the float variant, `value` here is a varint under tag 0x10. Small values such as 5
    // take one byte (10 05), while negative ones take ten.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(value, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_Commonint32ChangeNotify Read(PBMessage.GM_Commonint32ChangeNotify message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: property
          if(message == null)
          {
            PBMessage.GM_Commonint32ChangeNotify created = new PBMessage.GM_Commonint32ChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int property = reader.ReadInt32();
          message.property = property;
          continue;

        case 2:
          // Read field 2: value
          if(message == null)
          {
            PBMessage.GM_Commonint32ChangeNotify created = new PBMessage.GM_Commonint32ChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Read as int32 to match the writer, and stored directly without any range check.
          int value = reader.ReadInt32();
          message.value = value;
          continue;
      }
     
      // Unrecognised fields are kept as extension data.
      if(message == null)
      {
        PBMessage.GM_Commonint32ChangeNotify created = new PBMessage.GM_Commonint32ChangeNotify();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // Returns a new instance if the stream had no fields at all.
    if(message == null)
    {
      PBMessage.GM_Commonint32ChangeNotify created = new PBMessage.GM_Commonint32ChangeNotify();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CommonLONG64ChangeNotify
  private static void Write(PBMessage.GM_CommonLONG64ChangeNotify message, ProtoBuf.ProtoWriter writer)
  {
    // Rejects null and derived types before writing.
    if(message.GetType() != typeof(PBMessage.GM_CommonLONG64ChangeNotify))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CommonLONG64ChangeNotify), message.GetType());
    }

    // Write field 1: property
    int property = message.property;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(property, writer);

    // Write field 2: value
    long value = message.value;
    // Field 2 keeps the same number as in the int32 and float notifications but is written as an
    // int64 varint of up to 10 bytes. Each reader must therefore use the width that matches its
    // own message type.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt64(value, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CommonLONG64ChangeNotify Read(PBMessage.GM_CommonLONG64ChangeNotify message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: property
          if(message == null)
          {
            PBMessage.GM_CommonLONG64ChangeNotify created = new PBMessage.GM_CommonLONG64ChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int property = reader.ReadInt32();
          message.property = property;
          continue;

        case 2:
          // Read field 2: value
          if(message == null)
          {
            PBMessage.GM_CommonLONG64ChangeNotify created = new PBMessage.GM_CommonLONG64ChangeNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // `ReadInt64` decodes the full 64-bit varint written by `WriteInt64`.
          long value = reader.ReadInt64();
          message.value = value;
          continue;
      }
     
      // Unknown fields of `GM_CommonLONG64ChangeNotify` are preserved as extension data.
      if(message == null)
      {
        PBMessage.GM_CommonLONG64ChangeNotify created = new PBMessage.GM_CommonLONG64ChangeNotify();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // Guarantees a non-null result for empty input.
    if(message == null)
    {
      PBMessage.GM_CommonLONG64ChangeNotify created = new PBMessage.GM_CommonLONG64ChangeNotify();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CompndRequestk
  private static void Write(PBMessage.GM_CompndRequestk message, ProtoBuf.ProtoWriter writer)
  {
    // Only an exact `GM_CompndRequestk` instance is serialised.
    if(message.GetType() != typeof(PBMessage.GM_CompndRequestk))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CompndRequestk), message.GetType());
    }

    // Write field 1: m_ChipId
    int chipId = message.m_ChipId;
    // This message has a single field, `m_ChipId`, always written under tag 0x08. An id of 0 still
    // produces the bytes 08 00.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(chipId, writer);

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CompndRequestk Read(PBMessage.GM_CompndRequestk message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        // The only known field is 1. Every other number falls through to the extension handling
        // below.
        case 1:
          // Read field 1: m_ChipId
          if(message == null)
          {
            PBMessage.GM_CompndRequestk created = new PBMessage.GM_CompndRequestk();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int chipId = reader.ReadInt32();
          message.m_ChipId = chipId;
          continue;
      }
     
      // Fields other than 1 are kept as extension data on the message.
      if(message == null)
      {
        PBMessage.GM_CompndRequestk created = new PBMessage.GM_CompndRequestk();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // An empty payload yields a new `GM_CompndRequestk` with its default `m_ChipId`.
    if(message == null)
    {
      PBMessage.GM_CompndRequestk created = new PBMessage.GM_CompndRequestk();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CompondResultk
  private static void Write(PBMessage.GM_CompondResultk message, ProtoBuf.ProtoWriter writer)
  {
    // Rejects null and subclasses before any bytes are written.
    if(message.GetType() != typeof(PBMessage.GM_CompondResultk))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CompondResultk), message.GetType());
    }

    // Write field 1: m_Result
    int result = message.m_Result;
    // `m_Result` is always written, unlike fields 2 and 3.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(result, writer);

    // Write field 2: m_equipid
    int equipId = message.m_equipid;
    // A zero `m_equipid` is not written. The reader then leaves its own `m_equipid` unchanged, so
    // zero reaches the receiver only if the target field already holds zero when Read starts. For
    // example, a result of 1 with id 0 and count 0 is just 08 01.
    if(equipId != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
      ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
    }

    // Write field 3: m_count
    int count = message.m_count;
    // The same zero-skip applies to `m_count` under tag 0x18.
    if(count != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
      ProtoBuf.ProtoWriter.WriteInt32(count, writer);
    }

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CompondResultk Read(PBMessage.GM_CompondResultk message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: m_Result
          if(message == null)
          {
            PBMessage.GM_CompondResultk created = new PBMessage.GM_CompondResultk();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int result = reader.ReadInt32();
          message.m_Result = result;
          continue;

        case 2:
          // Read field 2: m_equipid
          if(message == null)
          {
            PBMessage.GM_CompondResultk created = new PBMessage.GM_CompondResultk();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // When present, field 2 overwrites `m_equipid`, including with an explicit zero sent by
          // some other writer.
          int equipId = reader.ReadInt32();
          message.m_equipid = equipId;
          continue;

        case 3:
          // Read field 3: m_count
          if(message == null)
          {
            PBMessage.GM_CompondResultk created = new PBMessage.GM_CompondResultk();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int count = reader.ReadInt32();
          message.m_count = count;
          continue;
      }
     
      // Unknown fields are stored as extension data.
      if(message == null)
      {
        PBMessage.GM_CompondResultk created = new PBMessage.GM_CompondResultk();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // Empty input still returns an instance.
    if(message == null)
    {
      PBMessage.GM_CompondResultk created = new PBMessage.GM_CompondResultk();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_Crckey
  private static void Write(PBMessage.GM_Crckey message, ProtoBuf.ProtoWriter writer)
  {
    // Rejects null and derived types.
    if(message.GetType() != typeof(PBMessage.GM_Crckey))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Crckey), message.GetType());
    }

    // Write field 1: crcKey
    System.UInt32 crcKey = message.crcKey;
    // `crcKey` is an unsigned varint. The full 0xFFFFFFFF takes five bytes after the 0x08 tag, and
    // it is never sign-extended the way a negative int32 would be.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteUInt32(crcKey, writer);

    // Write field 2: messageid
    System.Collections.Generic.List<System.Int32> messageIds = message.messageid;
    // A null list writes nothing for field 2, and an empty list likewise emits no bytes.
    if(messageIds != null)
    {
      // Each element is written unpacked, with its own header. For example, [5, 300] becomes 10 05
      // 10 AC 02.
      foreach(System.Int32 messageId in messageIds)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
        ProtoBuf.ProtoWriter.WriteInt32(messageId, writer);
      }
    }

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_Crckey Read(PBMessage.GM_Crckey message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: crcKey
          if(message == null)
          {
            PBMessage.GM_Crckey created = new PBMessage.GM_Crckey();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Read as uint32 to match `WriteUInt32`, so values above `int.MaxValue` keep their bit
          // pattern.
          uint crcKey = reader.ReadUInt32();
          message.crcKey = crcKey;
          continue;

        case 2:
          // Read field 2: messageid
          if(message == null)
          {
            PBMessage.GM_Crckey created = new PBMessage.GM_Crckey();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // Values are appended to the list taken from `messageid`. Reading into an instance that
          // already holds ids therefore adds to them instead of replacing them.
          System.Collections.Generic.List<System.Int32> messageIds = message.messageid;
          if(messageIds == null)
          {
            messageIds = new System.Collections.Generic.List<System.Int32>();
          }

          // The reader accepts both encodings. With wire type String (length-delimited), the ids
          // come packed. For example, [5, 300] packed is 12 03 05 AC 02: tag (2 << 3) | 2 = 0x12,
          // a length of 3, then the varints.
          if(reader.WireType == ProtoBuf.WireType.String)
          {
            // `StartSubItem` reads the length prefix and limits the reader to that many bytes
            // until `EndSubItem`.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while(true)
            {
              // `HasSubValue` returns false once the packed region's bytes are exhausted, which
              // ends the inner loop.
              if(!ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              {
                break;
              }

              messageIds.Add(reader.ReadInt32());
            }

            // `EndSubItem` closes the packed region and hands the reader back to the outer
            // message, so the next header comes from after the packed bytes.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          else
          {
            // Unpacked form: each value has its own header. `TryReadFieldHeader` consumes the next
            // header only when it is field 2 again, so a run of consecutive ids is read here. Any
            // other header is left for the outer loop, and a later non-adjacent field 2 comes back
            // through this case.
            int listFieldNumber = reader.FieldNumber;
            do
            {
              messageIds.Add(reader.ReadInt32());
            }
            while(reader.TryReadFieldHeader(listFieldNumber));
          }
          continue;
      }
     
      // Fields other than 1 and 2 become extension data.
      if(message == null)
      {
        PBMessage.GM_Crckey created = new PBMessage.GM_Crckey();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // Returns a fresh `GM_Crckey` when the stream is empty.
    if(message == null)
    {
      PBMessage.GM_Crckey created = new PBMessage.GM_Crckey();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }


  // Serializer for: PBMessage.GM_CreateGang
  private static void Write(PBMessage.GM_CreateGang message, ProtoBuf.ProtoWriter writer)
  {
    // Only an exact `GM_CreateGang` instance is accepted.
    if(message.GetType() != typeof(PBMessage.GM_CreateGang))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreateGang), message.GetType());
    }

    // Write field 1: roleId
    int roleId = message.roleId;
    // `roleId` is always written under tag 0x08.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); // Field header of type varint.
    ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);

    // Write field 2: name
    string name = message.name;
    // A null `name` is omitted, so the receiver keeps its own value. A non-null name goes out with
    // tag 0x12, then its UTF-8 byte length, then the bytes.
    if(name != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); // Field header of type string.
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }

    // Write Extensions.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }

  private static PBMessage.GM_CreateGang Read(PBMessage.GM_CreateGang message, ProtoBuf.ProtoReader reader)
  {
    int fieldNumber;
    while((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch(fieldNumber)
      {
        case 1:
          // Read field 1: roleId
          if(message == null)
          {
            PBMessage.GM_CreateGang created = new PBMessage.GM_CreateGang();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          int roleId = reader.ReadInt32();
          message.roleId = roleId;
          continue;

        case 2:
          // Read field 2: name
          if(message == null)
          {
            PBMessage.GM_CreateGang created = new PBMessage.GM_CreateGang();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
          }
          // The null check preserves the existing `name` when `ReadString` yields no string.
          string name = reader.ReadString();
          if(name != null)
          {
            message.name = name;
          }
          continue;
      }
     
      // Any field number besides 1 and 2 is kept as extension data on the message.
      if(message == null)
      {
        PBMessage.GM_CreateGang created = new PBMessage.GM_CreateGang();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        message = created;
      }

      // Read Extension Field.
      reader.AppendExtensionData(message);
    }

    // With no fields in the stream, a new `GM_CreateGang` is still created and returned.
    if(message == null)
    {
      PBMessage.GM_CreateGang created = new PBMessage.GM_CreateGang();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      message = created;
    }

    return message;
  }
}
