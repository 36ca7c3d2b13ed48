/*
 * Converts protobuf wire data to and from several message types: a battle role record, a
 * test-account bind request and its reply, and a bless-cancel message. Each Read method loops over
 * field headers and switches on the field number. It creates the target object the first time it
 * needs one, fills the matching member, and stores any unrecognised field as extension data. Each
 * Write method first rejects subclasses, then writes the known fields in ascending field-number
 * order, then writes back any extension data captured earlier. The reader or writer passed in is
 * the only state involved, and every method is static.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {

#region Read/Write methods


  /// <summary>
  /// Fills a GM_BattleRoleInfo from the reader. The instance argument may be null, in which case a
  /// new object is built, or an existing object whose members are overwritten as fields arrive.
  /// When the same field number appears twice, the later value wins: if field 5 carries 3 and then
  /// 7, level ends as 7. Members whose fields never appear keep whatever value the instance already
  /// had.
  /// </summary>
  private static global::PBMessage.GM_BattleRoleInfo Read(global::PBMessage.GM_BattleRoleInfo instance, ProtoBuf.ProtoReader source) {
    int num;
    // The loop ends as soon as ReadFieldHeader returns zero or less, which marks the end of this
    // message's data. Each positive result is a field number that selects exactly one case below.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
        {
          // Every case repeats this guard, so the object is created only once, just before the
          // first assignment. NoteObject registers the new object with the reader before any
          // member is set.
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Field 1 is decoded as a signed 32-bit integer and field 2 as a 64-bit one. The two
          // reads differ, so these types must stay in step with whatever writes this message.
          instance.roleId = source.ReadInt32();
          break;
        }
        case 2:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.typeID = source.ReadInt64();
          break;
        }
        case 3:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Only a non-null string is assigned, so a null result from the reader leaves any
          // existing name in place. An empty string is still assigned.
          var _x = source.ReadString();
          if (_x != null) instance.name = _x;
          break;
        }
        case 4:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 4 through 11, covering profession, level, hp, mp and experience values, are
          // read as unsigned 32-bit integers. They therefore cannot go negative, unlike the signed
          // attribute fields from 100 onward.
          instance.professionID = source.ReadUInt32();
          break;
        }
        case 5:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.level = source.ReadUInt32();
          break;
        }
        case 6:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.maxHp = source.ReadUInt32();
          break;
        }
        case 7:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.hp = source.ReadUInt32();
          break;
        }
        case 8:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.maxMp = source.ReadUInt32();
          break;
        }
        case 9:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.mp = source.ReadUInt32();
          break;
        }
        case 10:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.upgradeExp = source.ReadUInt32();
          break;
        }
        case 11:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.exp = source.ReadUInt32();
          break;
        }
        // Field numbers are not contiguous: after 11 come 16, then 42 to 45, then 100 to 152. Any
        // number in the gaps, such as 12 or 60, is not matched here and falls through to the
        // default case.
        case 16:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.riderId = source.ReadUInt32();
          break;
        }
        case 42:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 42, 43 and 44 are signed 32-bit values, and field 45 is the only boolean in
          // this message.
          instance.fbTypeID = source.ReadInt32();
          break;
        }
        case 43:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.camps = source.ReadInt32();
          break;
        }
        case 44:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.type = source.ReadInt32();
          break;
        }
        case 45:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // ReadBoolean maps the varint to true or false, so iszero takes the last value sent when
          // the field is repeated.
          instance.iszero = source.ReadBoolean();
          break;
        }
        // From here through field 152, every case reads a signed 32-bit integer into one attribute
        // member. Adding a new attribute means adding a case with its exact field number and the
        // read method that matches its type.
        case 100:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.strength = source.ReadInt32();
          break;
        }
        case 101:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.intellect = source.ReadInt32();
          break;
        }
        case 102:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.stamina = source.ReadInt32();
          break;
        }
        case 103:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.spirit = source.ReadInt32();
          break;
        }
        case 104:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.phyattack = source.ReadInt32();
          break;
        }
        case 105:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.magattack = source.ReadInt32();
          break;
        }
        case 106:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.indattack = source.ReadInt32();
          break;
        }
        case 107:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.phydefense = source.ReadInt32();
          break;
        }
        case 108:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.magdefense = source.ReadInt32();
          break;
        }
        case 109:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.phycritical = source.ReadInt32();
          break;
        }
        case 110:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.magcritical = source.ReadInt32();
          break;
        }
        case 111:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.hit = source.ReadInt32();
          break;
        }
        case 112:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.dodge = source.ReadInt32();
          break;
        }
        case 113:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.blocking = source.ReadInt32();
          break;
        }
        case 114:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.attspeed = source.ReadInt32();
          break;
        }
        case 115:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.castspeed = source.ReadInt32();
          break;
        }
        case 116:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 116 and 117 are separate members, so the two speeds can differ. Each is read
          // independently like the other attributes.
          instance.copymovespeed = source.ReadInt32();
          break;
        }
        case 117:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.townmovespeed = source.ReadInt32();
          break;
        }
        case 118:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.magresistance = source.ReadInt32();
          break;
        }
        case 119:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.hprecover = source.ReadInt32();
          break;
        }
        case 120:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.mprecover = source.ReadInt32();
          break;
        }
        case 121:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.spasticity = source.ReadInt32();
          break;
        }
        case 122:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.rigidity = source.ReadInt32();
          break;
        }
        case 123:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 123 to 130 alternate between a reinforce value on odd numbers and a resistance
          // value on even numbers.
          instance.icereinforce = source.ReadInt32();
          break;
        }
        case 124:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.iceresistance = source.ReadInt32();
          break;
        }
        case 125:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.firereinforce = source.ReadInt32();
          break;
        }
        case 126:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.fireresistance = source.ReadInt32();
          break;
        }
        case 127:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.lightreinforce = source.ReadInt32();
          break;
        }
        case 128:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.lightresistance = source.ReadInt32();
          break;
        }
        case 129:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.darkreinforce = source.ReadInt32();
          break;
        }
        case 130:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.darkresistance = source.ReadInt32();
          break;
        }
        case 131:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.carryweight = source.ReadInt32();
          break;
        }
        case 132:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.superrigidity = source.ReadInt32();
          break;
        }
        case 133:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Fields 133 to 149 are all resistance values, each read as its own signed 32-bit
          // integer.
          instance.bleedresistance = source.ReadInt32();
          break;
        }
        case 134:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.intoxresistance = source.ReadInt32();
          break;
        }
        case 135:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.elecresistance = source.ReadInt32();
          break;
        }
        case 136:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.scorchresistance = source.ReadInt32();
          break;
        }
        case 137:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.frozenresistance = source.ReadInt32();
          break;
        }
        case 138:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.vertigoresistance = source.ReadInt32();
          break;
        }
        case 139:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.tieresistance = source.ReadInt32();
          break;
        }
        case 140:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.sleepresistance = source.ReadInt32();
          break;
        }
        case 141:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.petriresistance = source.ReadInt32();
          break;
        }
        case 142:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.sensresistance = source.ReadInt32();
          break;
        }
        case 143:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.slowresistance = source.ReadInt32();
          break;
        }
        case 144:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.chaosresistance = source.ReadInt32();
          break;
        }
        case 145:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.curseresistance = source.ReadInt32();
          break;
        }
        case 146:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.disarmresistance = source.ReadInt32();
          break;
        }
        case 147:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.sunderresistance = source.ReadInt32();
          break;
        }
        case 148:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.silentresistance = source.ReadInt32();
          break;
        }
        case 149:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.dreadresistance = source.ReadInt32();
          break;
        }
        case 150:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.ignorephyattack = source.ReadInt32();
          break;
        }
        case 151:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.ignoremagattack = source.ReadInt32();
          break;
        }
        case 152:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // Field 152 is the highest number this method recognises. Anything above it goes to the
          // default case.
          instance.rigor = source.ReadInt32();
          break;
        }
        // Field numbers with no case, including the gaps and anything above 152, are not
        // discarded. AppendExtensionData stores the raw field on the instance, which is why the
        // object must exist first. Write methods later emit those stored bytes again through
        // ProtoWriter.AppendExtensionData.
        default:
          if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    // This guard covers a message with no fields at all. Even a zero-length payload returns a new
    // object with default members, so callers never receive null from this method.
    if (instance == null) { instance = new global::PBMessage.GM_BattleRoleInfo(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  
  /// <summary>
  /// Writes a GM_BindTestAccountRequest. The exact-type check throws for any subclass, because this
  /// writer only knows the five members of the base type and would drop the rest. Each string field
  /// is written only when non-null: a null member produces no bytes, while an empty string is still
  /// written as a zero-length value.
  /// </summary>
  private static void Write(global::PBMessage.GM_BindTestAccountRequest instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::PBMessage.GM_BindTestAccountRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BindTestAccountRequest), instance.GetType());
    if (instance.testAccountName != null) {
      // WireType.String is the length-delimited wire type, so the header is followed by the
      // string's byte length and then its contents.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(instance.testAccountName, dest);
    }
    if (instance.testPassword != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(instance.testPassword, dest);
    }
    if (instance.newAccountName != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(instance.newAccountName, dest);
    }
    if (instance.newPassword != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(instance.newPassword, dest);
    }
    if (instance.platform != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(instance.platform, dest);
    }
    // Extension data is appended after all known fields. Unrecognised fields captured by Read for
    // this instance are therefore written out again and not lost on a round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Mirrors the Write above. Fields 1 to 5 are each read as a string and assigned only when the
  /// result is non-null.
  /// </summary>
  private static global::PBMessage.GM_BindTestAccountRequest Read(global::PBMessage.GM_BindTestAccountRequest instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          var _x = source.ReadString();
          if (_x != null) instance.testAccountName = _x;
          break;
        }
        case 2:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          var _x = source.ReadString();
          if (_x != null) instance.testPassword = _x;
          break;
        }
        case 3:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          // The same null guard as in the other string cases applies here, so a null read keeps
          // the existing value in place.
          var _x = source.ReadString();
          if (_x != null) instance.newAccountName = _x;
          break;
        }
        case 4:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          var _x = source.ReadString();
          if (_x != null) instance.newPassword = _x;
          break;
        }
        case 5:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          var _x = source.ReadString();
          if (_x != null) instance.platform = _x;
          break;
        }
        // Unknown field numbers are kept as extension data on the instance. This requires the
        // object to exist, which is why it is created first.
        default:
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    // With no fields present, a new request is returned whose five strings keep their default
    // values.
    if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  
  /// <summary>
  /// Writes GM_BindTestAccountReturn. Unlike the request's strings, result is written
  /// unconditionally, so a result of 0 still produces a header and a one-byte varint. A negative
  /// result is sign-extended to a ten-byte varint, as protobuf does for negative int32 values.
  /// </summary>
  private static void Write(global::PBMessage.GM_BindTestAccountReturn instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::PBMessage.GM_BindTestAccountReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BindTestAccountReturn), instance.GetType());
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  
  /// <summary>
  /// Reads the single result field. If field 1 repeats, the last value wins, and any other field
  /// number is kept as extension data.
  /// </summary>
  private static global::PBMessage.GM_BindTestAccountReturn Read(global::PBMessage.GM_BindTestAccountReturn instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
        {
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountReturn(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          instance.result = source.ReadInt32();
          break;
        }
        default:
          if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountReturn(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
          source.AppendExtensionData(instance);
          break;
      }
    }
    // An empty payload yields a new reply object with result at its default value, not a null
    // reference.
    if (instance == null) { instance = new global::PBMessage.GM_BindTestAccountReturn(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
  }
  
  /// <summary>
  /// Writes GM_BlessCancel after the same exact-type check as the other writers. The pos member is
  /// always emitted as field 1, a signed varint, even when it is 0.
  /// </summary>
  private static void Write(global::PBMessage.GM_BlessCancel instance, ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::PBMessage.GM_BlessCancel)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_BlessCancel), instance.GetType());
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(instance.pos, dest);
    // Any extension data stored on this instance is written after pos, keeping fields this writer
    // does not know about.
    ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

    #endregion

}
