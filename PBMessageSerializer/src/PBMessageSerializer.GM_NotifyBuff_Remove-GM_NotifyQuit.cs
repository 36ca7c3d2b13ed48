/*
 * Serializes a set of PBMessage notification types to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader, with one static Write and one static Read
 * overload per message type on the partial PBMessageSerializer type model. Each Write rejects
 * subclasses, writes its fields in ascending field-number order and then replays any stored
 * extension data. Each Read loops over field headers until the reader reports the end of the
 * current message, dispatches on the field number, creates and registers the instance on first
 * need, and keeps unknown fields as extension data so the matching Write can put them back.
 * GM_NotifyInstancReward nests GM_InstanceReward items as length-delimited sub-items and hands
 * each one to that type's own Read or Write overload, which must be bracketed by StartSubItem and
 * EndSubItem.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
          /// <summary>
          /// Builds or fills a GM_NotifyBuff_Remove from the reader, mapping field 1 to fbID, field
          /// 2 to buffid and field 3 to roleID, all as unsigned 32-bit varints. When the caller
          /// passes an existing instance, the decoded values are merged into it and fields absent
          /// from the input keep their old values. When the caller passes null, an instance is
          /// still returned even for an empty message.
          /// </summary>
          private static PBMessage.GM_NotifyBuff_Remove Read(PBMessage.GM_NotifyBuff_Remove instance, ProtoBuf.ProtoReader source)
          {
                    // ReadFieldHeader returns zero at the end of the current message or sub-item,
                    // so the loop consumes exactly one message's fields. Fields may arrive in any
                    // order, and if a number repeats, the last value read wins for these scalar
                    // fields.
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  // The instance is created lazily inside each case
                                                  // rather than once before the loop, so a
                                                  // caller-supplied instance is never replaced. Every
                                                  // case repeats this same guard, because any field
                                                  // number can be the first one seen.
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyBuff_Remove created = new PBMessage.GM_NotifyBuff_Remove();
                                                            // NoteObject registers the new object with the
                                                            // reader before any field is assigned, so
                                                            // protobuf-net's reference tracking knows about it
                                                            // while the rest of the message is read. A
                                                            // caller-supplied instance is not registered here.
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The uint is read from the value that follows the
                                                  // header just consumed. For example, bytes 0x08 0xAC
                                                  // 0x02 give field 1 and the varint 300, which ends
                                                  // up in fbID.
                                                  uint value = source.ReadUInt32();
                                                  instance.fbID = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyBuff_Remove created = new PBMessage.GM_NotifyBuff_Remove();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.buffid = value;
                                                  break;
                                        }
                                        case 3: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyBuff_Remove created = new PBMessage.GM_NotifyBuff_Remove();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.roleID = value;
                                                  break;
                                        }
                                        // Any field number other than 1, 2 or 3 lands here,
                                        // including numbers from newer senders that this type does
                                        // not know.
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyBuff_Remove created = new PBMessage.GM_NotifyBuff_Remove();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The unknown field's raw bytes are stored on the
                                                  // instance as extension data instead of being
                                                  // skipped, so the same bytes can be re-emitted by
                                                  // AppendExtensionData on the writer side.
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    // Reached when the input had no fields at all and the caller passed null. A
                    // fresh, registered instance is created so the method never returns null, and
                    // an empty message decodes to an object with default field values.
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyBuff_Remove created = new PBMessage.GM_NotifyBuff_Remove();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    // The returned reference is the caller's own instance when one was given, or
                    // the single object created above otherwise.
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyCardSwitch as five unsigned varint fields, roleID, whichcard,
          /// goldget, objget and objcount numbered 1 to 5, followed by the optional string name as
          /// field 6, then any stored extension data. The five numeric fields are written even when
          /// they are zero, so each costs at least two bytes on the wire.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyCardSwitch instance, ProtoBuf.ProtoWriter dest)
          {
                    // GetType is compared for exact equality rather than with is, so a subclass
                    // instance reaches ThrowUnexpectedSubtype and is not silently written with
                    // only the base fields. A null instance fails earlier, at the GetType call.
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyCardSwitch)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyCardSwitch),instance.GetType());
                    }
                    // Each value is copied into a local and then written as header plus varint;
                    // the header for field 1 with wire type Variant is the byte 0x08, and a roleID
                    // of 300 follows it as 0xAC 0x02.
                    uint roleID = instance.roleID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(roleID,dest);
                    uint whichcard = instance.whichcard;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(whichcard,dest);
                    uint goldget = instance.goldget;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(goldget,dest);
                    uint objget = instance.objget;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(objget,dest);
                    uint objcount = instance.objcount;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(objcount,dest);
                    // Only the string field is conditional: a null name writes no header at all,
                    // so Read leaves name untouched, while an empty string is still written as
                    // header 0x32 and a zero length.
                    string name = instance.name;
                    if(!(name == null))
                    {
                              ProtoBuf.ProtoWriter.WriteFieldHeader(6,ProtoBuf.WireType.String,dest);
                              ProtoBuf.ProtoWriter.WriteString(name,dest);
                    }
                    // Extension data captured by an earlier Read is appended after the known
                    // fields, so unknown fields received from a peer travel on when the object is
                    // forwarded.
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyCardSwitch, mapping fields 1 to 5 onto the five uint members in the
          /// same order Write uses and field 6 onto name. Field order on the wire does not matter,
          /// since each header is dispatched by its number.
          /// </summary>
          private static PBMessage.GM_NotifyCardSwitch Read(PBMessage.GM_NotifyCardSwitch instance, ProtoBuf.ProtoReader source)
          {
                    // The loop stops at the end of the current message, so when this call runs
                    // inside a sub-item it never reads past that sub-item's length.
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.roleID = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.whichcard = value;
                                                  break;
                                        }
                                        case 3: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.goldget = value;
                                                  break;
                                        }
                                        case 4: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.objget = value;
                                                  break;
                                        }
                                        case 5: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.objcount = value;
                                                  break;
                                        }
                                        case 6: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // ReadString reads the length prefix and that many
                                                  // bytes as the string value.
                                                  string value = source.ReadString();
                                                  // The null check means only a non-null result
                                                  // replaces name; an empty string on the wire still
                                                  // overwrites an existing name with the empty string.
                                                  if(value != null)
                                                  {
                                                            instance.name = value;
                                                  }
                                                  break;
                                        }
                                        // Field numbers 7 and up, or any other number, are kept as
                                        // extension data on the instance rather than dropped.
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyCardSwitch created = new PBMessage.GM_NotifyCardSwitch();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyClinetUseItem, whose only known field is typeid as a signed 32-bit
          /// varint under field number 1, followed by any stored extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyClinetUseItem instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyClinetUseItem)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyClinetUseItem),instance.GetType());
                    }
                    // WriteInt32 with the Variant wire type uses plain varint encoding, not
                    // zigzag, so a typeid of 5 takes one byte after header 0x08 while any negative
                    // value such as -1 takes ten bytes.
                    int typeid = instance.typeid;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(typeid,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyClinetUseItem, storing field 1 in typeid and passing every other
          /// field number to extension data. An empty message with a null argument still yields a
          /// new default instance.
          /// </summary>
          private static PBMessage.GM_NotifyClinetUseItem Read(PBMessage.GM_NotifyClinetUseItem instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyClinetUseItem created = new PBMessage.GM_NotifyClinetUseItem();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // ReadInt32 mirrors the signed encoding used by
                                                  // Write, so a ten-byte varint for -1 decodes back to
                                                  // -1.
                                                  int value = source.ReadInt32();
                                                  instance.typeid = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyClinetUseItem created = new PBMessage.GM_NotifyClinetUseItem();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyClinetUseItem created = new PBMessage.GM_NotifyClinetUseItem();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyDayReward as two signed varints, activeID under field 1 and
          /// activeState under field 2, each written unconditionally, so zero values are also sent.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyDayReward instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyDayReward)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyDayReward),instance.GetType());
                    }
                    // With header 0x08, an activeID of 1 encodes as 0x08 0x01, and activeState of
                    // 2 follows as 0x10 0x02 because field 2 with wire type Variant gives the
                    // header byte 0x10.
                    int activeID = instance.activeID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(activeID,dest);
                    int activeState = instance.activeState;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(activeState,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyDayReward, filling activeID from field 1 and activeState from field
          /// 2. A field missing from the input leaves the corresponding member at its prior value,
          /// or at the default of a newly created instance.
          /// </summary>
          private static PBMessage.GM_NotifyDayReward Read(PBMessage.GM_NotifyDayReward instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDayReward created = new PBMessage.GM_NotifyDayReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // If the same field appears twice, each occurrence
                                                  // passes through this case again and the later value
                                                  // overwrites the earlier one.
                                                  int value = source.ReadInt32();
                                                  instance.activeID = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDayReward created = new PBMessage.GM_NotifyDayReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  int value = source.ReadInt32();
                                                  instance.activeState = value;
                                                  break;
                                        }
                                        // Unknown fields are appended to the instance's extension
                                        // data in the order they are met, which is also the order
                                        // Write replays them.
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDayReward created = new PBMessage.GM_NotifyDayReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyDayReward created = new PBMessage.GM_NotifyDayReward();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyDie with a signed playerType as field 1 and an unsigned roleID as
          /// field 2, then the extension data. The two fields use different integer writers, and
          /// Read must keep the same pairing for each number.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyDie instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyDie)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyDie),instance.GetType());
                    }
                    // playerType goes through WriteInt32, so a negative value is sent as a
                    // ten-byte varint.
                    int playerType = instance.playerType;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(playerType,dest);
                    // roleID goes through WriteUInt32, so values above int.MaxValue still take at
                    // most five bytes; for example, 4294967295 encodes as 0xFF 0xFF 0xFF 0xFF
                    // 0x0F.
                    uint roleID = instance.roleID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(roleID,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyDie, decoding field 1 as a signed int into playerType and field 2 as
          /// an unsigned int into roleID, matching the writers used in the Write overload.
          /// </summary>
          private static PBMessage.GM_NotifyDie Read(PBMessage.GM_NotifyDie instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDie created = new PBMessage.GM_NotifyDie();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The signed reader is used for field 1, so a large
                                                  // varint written as a negative int32 comes back
                                                  // negative.
                                                  int value = source.ReadInt32();
                                                  instance.playerType = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDie created = new PBMessage.GM_NotifyDie();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The unsigned reader is used for field 2, so
                                                  // 4294967295 on the wire stays 4294967295 rather
                                                  // than becoming -1.
                                                  uint value = source.ReadUInt32();
                                                  instance.roleID = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyDie created = new PBMessage.GM_NotifyDie();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyDie created = new PBMessage.GM_NotifyDie();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyHasGiftBag, whose single known member ActivityId is sent as a signed
          /// varint under field number 1, followed by any extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyHasGiftBag instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyHasGiftBag)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyHasGiftBag),instance.GetType());
                    }
                    // The member is ActivityId with a capital A while the local is activityId;
                    // only the field number 1 is on the wire, so the member name does not affect
                    // the encoding.
                    int activityId = instance.ActivityId;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(activityId,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyHasGiftBag, assigning field 1 to ActivityId and keeping all other
          /// fields as extension data.
          /// </summary>
          private static PBMessage.GM_NotifyHasGiftBag Read(PBMessage.GM_NotifyHasGiftBag instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHasGiftBag created = new PBMessage.GM_NotifyHasGiftBag();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // An ActivityId of 0 is written explicitly by Write
                                                  // and read back here as 0, so a sent zero and a
                                                  // missing field give the same value on a fresh
                                                  // instance.
                                                  int value = source.ReadInt32();
                                                  instance.ActivityId = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHasGiftBag created = new PBMessage.GM_NotifyHasGiftBag();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyHasGiftBag created = new PBMessage.GM_NotifyHasGiftBag();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyHPMPChange as four signed varints in field order: type as 1, value
          /// as 2, roleid as 3 and CharacterType as 4. All four are written every time, so a
          /// message with all zeros is still eight bytes long.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyHPMPChange instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyHPMPChange)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyHPMPChange),instance.GetType());
                    }
                    // Field order matters only for readability on the wire; Read dispatches by
                    // number, so reordering these blocks would not break decoding, but changing a
                    // number would.
                    int type = instance.type;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(type,dest);
                    // The local named value holds instance.value; a negative change such as -50 is
                    // sent through WriteInt32 as a ten-byte varint.
                    int value = instance.value;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value,dest);
                    int roleid = instance.roleid;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(roleid,dest);
                    // CharacterType is the fourth field, so its header byte is 0x20, from field 4
                    // shifted left by three with wire type 0.
                    int characterType = instance.CharacterType;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(characterType,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyHPMPChange, filling type, value, roleid and CharacterType from fields
          /// 1 to 4 as signed ints.
          /// </summary>
          private static PBMessage.GM_NotifyHPMPChange Read(PBMessage.GM_NotifyHPMPChange instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  int value = source.ReadInt32();
                                                  instance.type = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The local value is the decoded int, which is
                                                  // assigned to the member of the same name on the
                                                  // instance.
                                                  int value = source.ReadInt32();
                                                  instance.value = value;
                                                  break;
                                        }
                                        case 3: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  int value = source.ReadInt32();
                                                  instance.roleid = value;
                                                  break;
                                        }
                                        case 4: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  int value = source.ReadInt32();
                                                  // CharacterType is assigned through the same pattern
                                                  // as the lower-case members; only the field number
                                                  // ties it to Write.
                                                  instance.CharacterType = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyHPMPChange created = new PBMessage.GM_NotifyHPMPChange();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyIllegalMsg, whose one known member result is sent as a signed varint
          /// under field 1, then any extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyIllegalMsg instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyIllegalMsg)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyIllegalMsg),instance.GetType());
                    }
                    int result = instance.result;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteInt32(result,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyIllegalMsg, setting result from field 1 and storing any other field
          /// as extension data. The null-check after the loop means even a zero-length message
          /// yields an object.
          /// </summary>
          private static PBMessage.GM_NotifyIllegalMsg Read(PBMessage.GM_NotifyIllegalMsg instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyIllegalMsg created = new PBMessage.GM_NotifyIllegalMsg();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // A result of 0 is written by Write as 0x08 0x00 and
                                                  // decodes here as 0.
                                                  int value = source.ReadInt32();
                                                  instance.result = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyIllegalMsg created = new PBMessage.GM_NotifyIllegalMsg();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyIllegalMsg created = new PBMessage.GM_NotifyIllegalMsg();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyInstancReward: the optional string describe as field 1, then each
          /// GM_InstanceReward in the reward list as its own length-delimited field 2, then
          /// extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyInstancReward instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyInstancReward)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyInstancReward),instance.GetType());
                    }
                    // A null describe writes nothing for field 1, so a reader keeps whatever
                    // describe it already had.
                    string describe = instance.describe;
                    if(!(describe == null))
                    {
                              ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,dest);
                              ProtoBuf.ProtoWriter.WriteString(describe,dest);
                    }
                    // A null list and an empty list both produce no field 2 entries, so the
                    // receiver cannot tell them apart.
                    System.Collections.Generic.List<PBMessage.GM_InstanceReward> reward = instance.reward;
                    if(!(reward == null))
                    {
                              // The list enumerator is used directly; each item becomes a separate
                              // field 2 entry with its own header, written one after another in
                              // list order.
                              System.Collections.Generic.List<PBMessage.GM_InstanceReward>.Enumerator enumerator = reward.GetEnumerator();
                              while(enumerator.MoveNext())
                              {
                                        PBMessage.GM_InstanceReward item = enumerator.Current;
                                        // Header byte 0x12 marks field 2 with the length-delimited
                                        // wire type, which protobuf uses for embedded messages.
                                        ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,dest);
                                        // StartSubItem begins the length-prefixed region for this
                                        // item and returns a token that must be passed to the
                                        // matching EndSubItem; every Start needs exactly one End
                                        // on the same writer, in nested order.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item,dest);
                                        // Overload resolution on the item's static type picks the
                                        // GM_InstanceReward Write overload, which writes only the
                                        // item's own fields inside the sub-item.
                                        PBMessageSerializer.Write(item,dest);
                                        // EndSubItem closes the region opened by the token, so the
                                        // item's length prefix covers exactly the bytes written by
                                        // the nested Write.
                                        ProtoBuf.ProtoWriter.EndSubItem(token,dest);
                              }
                    }
                    // Extension data goes after all reward items, so any unknown fields follow the
                    // repeated field on the wire.
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyInstancReward, taking describe from field 1 and GM_InstanceReward
          /// items from every field 2 entry. Entries of field 2 may be interleaved with other
          /// fields; each run of them is handled when case 2 is reached.
          /// </summary>
          private static PBMessage.GM_NotifyInstancReward Read(PBMessage.GM_NotifyInstancReward instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyInstancReward created = new PBMessage.GM_NotifyInstancReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // A string read for field 1 replaces describe only
                                                  // when it is not null.
                                                  string value = source.ReadString();
                                                  if(value != null)
                                                  {
                                                            instance.describe = value;
                                                  }
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyInstancReward created = new PBMessage.GM_NotifyInstancReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The list is taken from the instance, so items
                                                  // decoded here are appended after any items the
                                                  // caller's instance already held rather than
                                                  // replacing them.
                                                  System.Collections.Generic.List<PBMessage.GM_InstanceReward> list = instance.reward;
                                                  if(list == null)
                                                  {
                                                            list = new System.Collections.Generic.List<PBMessage.GM_InstanceReward>();
                                                  }
                                                  // The field number is saved before the loop because
                                                  // TryReadFieldHeader needs it to recognise the next
                                                  // entry of the same repeated field.
                                                  int fieldNumber = source.FieldNumber;
                                                  // A do-while is used because the header for the
                                                  // first item has already been consumed by the outer
                                                  // loop, so at least one item must be read before
                                                  // checking for more.
                                                  do
                                                  {
                                                            // StartSubItem reads the item's length prefix and
                                                            // limits the reader to that many bytes, so the
                                                            // nested Read's own header loop stops at the item's
                                                            // end.
                                                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                                            // Passing null as the instance makes the
                                                            // GM_InstanceReward overload create a new item for
                                                            // each entry, so items never share one object.
                                                            PBMessage.GM_InstanceReward item = PBMessageSerializer.Read((PBMessage.GM_InstanceReward)null, source);
                                                            // EndSubItem checks that the nested Read consumed
                                                            // the item exactly and restores the outer message
                                                            // limit; skipping it would leave the reader confined
                                                            // to the item.
                                                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                                                            list.Add(item);
                                                  }
                                                  while(source.TryReadFieldHeader(fieldNumber));
                                                  break;
                                        }
                                        // Field numbers other than 1 and 2 are stored as extension
                                        // data, even when they appear between reward entries.
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyInstancReward created = new PBMessage.GM_NotifyInstancReward();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    // An empty message with a null argument still returns a new
                    // GM_NotifyInstancReward whose list members keep their default values.
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyInstancReward created = new PBMessage.GM_NotifyInstancReward();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyPlayerJoin with roleID and teamID as unsigned varints in fields 1
          /// and 2, the optional name as string field 3, and level and chapterID as unsigned
          /// varints in fields 4 and 5, then extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyPlayerJoin instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyPlayerJoin)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyPlayerJoin),instance.GetType());
                    }
                    uint roleID = instance.roleID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(roleID,dest);
                    uint teamID = instance.teamID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(teamID,dest);
                    // name is the only field that can be left out; when null, the wire goes from
                    // field 2 straight to field 4, and Read copes because it dispatches by number,
                    // not position.
                    string name = instance.name;
                    if(!(name == null))
                    {
                              // Header byte 0x1A marks field 3 as length-delimited; the string's
                              // length prefix follows before its bytes.
                              ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,dest);
                              ProtoBuf.ProtoWriter.WriteString(name,dest);
                    }
                    // level and chapterID are always written after name, so the field numbers stay
                    // ascending on the wire.
                    uint level = instance.level;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(level,dest);
                    uint chapterID = instance.chapterID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(chapterID,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyPlayerJoin, mapping fields 1, 2, 4 and 5 to roleID, teamID, level and
          /// chapterID as unsigned ints and field 3 to name. Unknown fields go to extension data,
          /// and a null argument with an empty input still produces a default instance.
          /// </summary>
          private static PBMessage.GM_NotifyPlayerJoin Read(PBMessage.GM_NotifyPlayerJoin instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.roleID = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.teamID = value;
                                                  break;
                                        }
                                        case 3: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // The string is read from the length-delimited
                                                  // value; only a non-null result replaces name, so a
                                                  // missing field 3 leaves name as it was.
                                                  string value = source.ReadString();
                                                  if(value != null)
                                                  {
                                                            instance.name = value;
                                                  }
                                                  break;
                                        }
                                        case 4: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // level is decoded with the same unsigned reader
                                                  // Write used, so values above int.MaxValue survive
                                                  // the round trip.
                                                  uint value = source.ReadUInt32();
                                                  instance.level = value;
                                                  break;
                                        }
                                        case 5: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.chapterID = value;
                                                  break;
                                        }
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyPlayerJoin created = new PBMessage.GM_NotifyPlayerJoin();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }

          /// <summary>
          /// Writes a GM_NotifyQuit as two unsigned varints, fbid as field 1 and roleID as field 2,
          /// followed by extension data.
          /// </summary>
          private static void Write(PBMessage.GM_NotifyQuit instance, ProtoBuf.ProtoWriter dest)
          {
                    if(!(instance.GetType() == typeof(PBMessage.GM_NotifyQuit)))
                    {
                              ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyQuit),instance.GetType());
                    }
                    // For fbid 7 and roleID 300, the bytes are 0x08 0x07 then 0x10 0xAC 0x02, five
                    // bytes before any extension data.
                    uint fbid = instance.fbid;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(fbid,dest);
                    uint roleID = instance.roleID;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,dest);
                    ProtoBuf.ProtoWriter.WriteUInt32(roleID,dest);
                    ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
          }

          /// <summary>
          /// Reads a GM_NotifyQuit, filling fbid from field 1 and roleID from field 2, and keeping
          /// all other fields as extension data.
          /// </summary>
          private static PBMessage.GM_NotifyQuit Read(PBMessage.GM_NotifyQuit instance, ProtoBuf.ProtoReader source)
          {
                    while(source.ReadFieldHeader() > 0)
                    {
                              switch(source.FieldNumber)
                              {
                                        case 1: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyQuit created = new PBMessage.GM_NotifyQuit();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  // fbid is decoded as unsigned, matching the
                                                  // WriteUInt32 call used for field 1.
                                                  uint value = source.ReadUInt32();
                                                  instance.fbid = value;
                                                  break;
                                        }
                                        case 2: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyQuit created = new PBMessage.GM_NotifyQuit();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  uint value = source.ReadUInt32();
                                                  instance.roleID = value;
                                                  break;
                                        }
                                        // The default case creates the instance too, so a message
                                        // carrying only unknown fields still returns an object
                                        // holding them as extension data.
                                        default: {
                                                  if(instance == null)
                                                  {
                                                            PBMessage.GM_NotifyQuit created = new PBMessage.GM_NotifyQuit();
                                                            ProtoBuf.ProtoReader.NoteObject(created, source);
                                                            instance = created;
                                                  }
                                                  source.AppendExtensionData(instance);
                                                  break;
                                        }
                              }
                    }
                    // Without this final guard, a null argument and an input with no fields would
                    // return null instead of a default GM_NotifyQuit.
                    if(instance == null)
                    {
                              PBMessage.GM_NotifyQuit created = new PBMessage.GM_NotifyQuit();
                              ProtoBuf.ProtoReader.NoteObject(created,source);
                              instance = created;
                    }
                    return instance;
          }
}
