/*
 * Hand-written protobuf-net read and write routines for a group of PBMessage types, all in a
 * partial TypeModel subclass. Each Write checks the value's exact runtime type, emits the known
 * fields in field-number order with their protobuf tags, then re-emits any unknown fields kept
 * from an earlier read. Each Read loops over field headers until the reader reports zero. It
 * creates the target object the first time it needs one and registers it with the reader, assigns
 * each known field, and stores unknown field numbers as extension data. An empty message still
 * produces a fresh instance, so no Read here returns null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills in the GM_RoleShowChange passed by the caller, or builds a new one when the first
    /// field arrives. A field number that appears twice keeps its last value, except field 4, whose
    /// entries are added to a list instead.
    /// </summary>
    private static PBMessage.GM_RoleShowChange Read(PBMessage.GM_RoleShowChange value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or zero at the end of the message or the
		// enclosing sub-item. Zero ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Creation happens inside each case so that an instance passed in by the caller is
				// merged into, not replaced. NoteObject registers a new instance with the reader
				// as soon as it exists, before any field is assigned to it.
				if (value == null)
				{
					PBMessage.GM_RoleShowChange obj = new PBMessage.GM_RoleShowChange();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Fields 1, 2, 3 and 5 are plain varint int32 values. A later occurrence of the
				// same number overwrites the earlier one.
				value.id = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RoleShowChange obj2 = new PBMessage.GM_RoleShowChange();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.type = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RoleShowChange obj3 = new PBMessage.GM_RoleShowChange();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.equipId = source.ReadInt32();
				continue;
			// Field 4 is a repeated int32 that can arrive in either protobuf encoding, so the wire
			// type of the header just read decides how it is parsed.
			case 4:
                {
                    if (value == null)
                    {
                        PBMessage.GM_RoleShowChange obj4 = new PBMessage.GM_RoleShowChange();
                        ProtoReader.NoteObject(obj4, source);
                        value = obj4;
                    }
                    // New values are appended after any entries the list already holds.
                    List<int> list = value.fashionInfo;
                    if (list == null)
                    {
                        list = new List<int>();
                    }
                    // WireType.String marks the packed form: one length-prefixed block of varints.
                    // For example, tag byte 0x22 (field 4, wire type 2), then length 3, then the
                    // varints 1, 2 and 3, yields three entries.
                    if (source.WireType == WireType.String)
                    {
                        // StartSubItem limits reading to the block's declared length, and
                        // HasSubValue returns false at its end. EndSubItem must follow to restore
                        // the outer message's limit and position checks.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In the unpacked form every value has its own header. The first value is
                        // read under the header already consumed. TryReadFieldHeader then consumes
                        // the next header only if it has the same field number, so a run of
                        // consecutive field-4 entries is read in one pass. Any other field is left
                        // for the outer loop.
                        int expectedField = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(expectedField));
                    }
                    continue;
                }
			case 5:
				if (value == null)
				{
					PBMessage.GM_RoleShowChange obj5 = new PBMessage.GM_RoleShowChange();
					ProtoReader.NoteObject(obj5, source);
					value = obj5;
				}
				value.forgelv = source.ReadInt32();
				continue;
			}
			// A field number that no case handles is stored as extension data rather than skipped,
			// so a later Write can emit it again through AppendExtensionData.
			if (value == null)
			{
				PBMessage.GM_RoleShowChange obj6 = new PBMessage.GM_RoleShowChange();
				ProtoReader.NoteObject(obj6, source);
				value = obj6;
			}
			source.AppendExtensionData(value);
		}
		// value is still null here only if no caller instance was given and the message held no
		// fields. An empty payload still yields a default instance.
		if (value == null)
		{
			PBMessage.GM_RoleShowChange obj7 = new PBMessage.GM_RoleShowChange();
			ProtoReader.NoteObject(obj7, source);
			value = obj7;
		}
		return value;
	}
    /// <summary>
    /// Writes all three int32 fields even when they are zero. Each one costs a one-byte tag plus
    /// its varint.
    /// </summary>
    private static void Write(PBMessage.GM_RoleSuitItem value, ProtoWriter dest)
	{
		// Only the exact declared type is accepted; a derived type goes to ThrowUnexpectedSubtype.
		// value must not be null, because calling GetType on null throws.
		if (((object)value).GetType() != typeof(PBMessage.GM_RoleSuitItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleSuitItem), ((object)value).GetType());
		}
		int suittype = value.suittype;
		// Field 1 with wire type Variant gives tag byte 0x08, so a suittype of 5 is written as the
		// bytes 08 05.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(suittype, dest);
		int suitid = value.suitid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(suitid, dest);
		int suitnumber = value.suitnumber;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(suitnumber, dest);
		// Writes out the fields captured as extension data by a Read, so unknown fields survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(value, dest);
	}  
    /// <summary>
    /// Follows the same pattern as the other readers: the object is created on first need, the last
    /// value wins for a repeated field number, and unknown fields are kept as extension data.
    /// </summary>
    private static PBMessage.GM_RoleSuitItem Read(PBMessage.GM_RoleSuitItem value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RoleSuitItem obj = new PBMessage.GM_RoleSuitItem();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.suittype = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RoleSuitItem obj2 = new PBMessage.GM_RoleSuitItem();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.suitid = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RoleSuitItem obj3 = new PBMessage.GM_RoleSuitItem();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.suitnumber = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RoleSuitItem obj4 = new PBMessage.GM_RoleSuitItem();
				ProtoReader.NoteObject(obj4, source);
				value = obj4;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RoleSuitItem obj5 = new PBMessage.GM_RoleSuitItem();
			ProtoReader.NoteObject(obj5, source);
			value = obj5;
		}
		return value;
	}
    /// <summary>
    /// Writes id, type and titleId as fields 1 to 3 in that order, including zero values.
    /// </summary>
    private static void Write(PBMessage.GM_RoleTitleChange value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RoleTitleChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleTitleChange), ((object)value).GetType());
		}
		int id = value.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// Under protobuf's int32 varint rule a negative value is written as ten bytes, so a
		// negative id takes far more space than a small positive one.
		ProtoWriter.WriteInt32(id, dest);
		int type = value.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(type, dest);
		int titleId = value.titleId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(titleId, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}  
    /// <summary>
    /// The switch accepts the three fields in whatever order they appear on the wire; it does not
    /// depend on the order that Write uses.
    /// </summary>
    private static PBMessage.GM_RoleTitleChange Read(PBMessage.GM_RoleTitleChange value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RoleTitleChange obj = new PBMessage.GM_RoleTitleChange();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.id = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RoleTitleChange obj2 = new PBMessage.GM_RoleTitleChange();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.type = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RoleTitleChange obj3 = new PBMessage.GM_RoleTitleChange();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.titleId = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RoleTitleChange obj4 = new PBMessage.GM_RoleTitleChange();
				ProtoReader.NoteObject(obj4, source);
				value = obj4;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RoleTitleChange obj5 = new PBMessage.GM_RoleTitleChange();
			ProtoReader.NoteObject(obj5, source);
			value = obj5;
		}
		return value;
	}
    /// <summary>
    /// Three int32 fields, numbered 1 to 3, are written every time, in the same layout as the
    /// title-change writer.
    /// </summary>
    private static void Write(PBMessage.GM_RoleTopFightDataChange value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RoleTopFightDataChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleTopFightDataChange), ((object)value).GetType());
		}
		int id = value.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		int type = value.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(type, dest);
		int topfightdata = value.topfightdata;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(topfightdata, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}  
    /// <summary>
    /// A message that carries only unknown fields yields an instance whose known fields are never
    /// assigned, with all of its data stored as extension data.
    /// </summary>
    private static PBMessage.GM_RoleTopFightDataChange Read(PBMessage.GM_RoleTopFightDataChange value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RoleTopFightDataChange obj = new PBMessage.GM_RoleTopFightDataChange();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.id = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RoleTopFightDataChange obj2 = new PBMessage.GM_RoleTopFightDataChange();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.type = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RoleTopFightDataChange obj3 = new PBMessage.GM_RoleTopFightDataChange();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.topfightdata = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RoleTopFightDataChange obj4 = new PBMessage.GM_RoleTopFightDataChange();
				ProtoReader.NoteObject(obj4, source);
				value = obj4;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RoleTopFightDataChange obj5 = new PBMessage.GM_RoleTopFightDataChange();
			ProtoReader.NoteObject(obj5, source);
			value = obj5;
		}
		return value;
	}

    /// <summary>
    /// The two int32 fields are always written. Each float coordinate is skipped when it equals 0,
    /// so a reader sees that coordinate as absent and does not assign it.
    /// </summary>
    private static void Write(PBMessage.GM_Runes value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_Runes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Runes), ((object)value).GetType());
		}
		int gmid = value.gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(gmid, dest);
		int typeId = value.typeId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(typeId, dest);
		float posX = value.posX;
		// The comparison is exact. -0f equals 0f and is skipped as well, while NaN does not equal
		// 0 and is written.
		if (posX != 0f)
		{
			// Fixed32 stores the float as four little-endian bytes. The tag for field 3 is (3 <<
			// 3) | 5 = 29, which is byte 0x1D.
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(posX, dest);
		}
		float posY = value.posY;
		if (posY != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(posY, dest);
		}
		float posZ = value.posZ;
		if (posZ != 0f)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(posZ, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

    /// <summary>
    /// A coordinate left out by Write is not assigned here. If the caller passes in an existing
    /// instance, that axis keeps its current value.
    /// </summary>
    private static PBMessage.GM_Runes Read(PBMessage.GM_Runes value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_Runes obj = new PBMessage.GM_Runes();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.gmid = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_Runes obj2 = new PBMessage.GM_Runes();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.typeId = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_Runes obj3 = new PBMessage.GM_Runes();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				// ReadSingle reads the Fixed32 form that Write produces for fields 3 to 5.
				value.posX = source.ReadSingle();
				continue;
			case 4:
				if (value == null)
				{
					PBMessage.GM_Runes obj4 = new PBMessage.GM_Runes();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				value.posY = source.ReadSingle();
				continue;
			case 5:
				if (value == null)
				{
					PBMessage.GM_Runes obj5 = new PBMessage.GM_Runes();
					ProtoReader.NoteObject(obj5, source);
					value = obj5;
				}
				value.posZ = source.ReadSingle();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_Runes obj6 = new PBMessage.GM_Runes();
				ProtoReader.NoteObject(obj6, source);
				value = obj6;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_Runes obj7 = new PBMessage.GM_Runes();
			ProtoReader.NoteObject(obj7, source);
			value = obj7;
		}
		return value;
	}
    /// <summary>
    /// Writes queueId, cooling and maxCooling as int32 fields 1 to 3, all of them always present.
    /// </summary>
    private static void Write(PBMessage.GM_RunicCooling value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RunicCooling))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RunicCooling), ((object)value).GetType());
		}
		int queueId = value.queueId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(queueId, dest);
		int cooling = value.cooling;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(cooling, dest);
		int maxCooling = value.maxCooling;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(maxCooling, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
    /// <summary>
    /// A field number outside 1 to 3 falls through the switch to the extension-data path below.
    /// </summary>
    private static PBMessage.GM_RunicCooling Read(PBMessage.GM_RunicCooling value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RunicCooling obj = new PBMessage.GM_RunicCooling();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.queueId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RunicCooling obj2 = new PBMessage.GM_RunicCooling();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.cooling = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RunicCooling obj3 = new PBMessage.GM_RunicCooling();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.maxCooling = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RunicCooling obj4 = new PBMessage.GM_RunicCooling();
				ProtoReader.NoteObject(obj4, source);
				value = obj4;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RunicCooling obj5 = new PBMessage.GM_RunicCooling();
			ProtoReader.NoteObject(obj5, source);
			value = obj5;
		}
		return value;
	}
    /// <summary>
    /// Two int32 fields are always present: type as field 1 and cooling as field 2.
    /// </summary>
    private static void Write(PBMessage.GM_RunicDrawBox value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RunicDrawBox))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RunicDrawBox), ((object)value).GetType());
		}
		int type = value.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(type, dest);
		int cooling = value.cooling;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(cooling, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
    /// <summary>
    /// This reader handles only fields 1 and 2; any other number in the input is kept as extension
    /// data.
    /// </summary>
    private static PBMessage.GM_RunicDrawBox Read(PBMessage.GM_RunicDrawBox value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBox obj = new PBMessage.GM_RunicDrawBox();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.type = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBox obj2 = new PBMessage.GM_RunicDrawBox();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.cooling = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RunicDrawBox obj3 = new PBMessage.GM_RunicDrawBox();
				ProtoReader.NoteObject(obj3, source);
				value = obj3;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RunicDrawBox obj4 = new PBMessage.GM_RunicDrawBox();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}
    /// <summary>
    /// Fields 1 to 3 are always written; field 4 is written only when it is nonzero. With
    /// isGoldOpen = 0 the output holds only three fields.
    /// </summary>
    private static void Write(PBMessage.GM_RunicDrawBoxOperate value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RunicDrawBoxOperate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RunicDrawBoxOperate), ((object)value).GetType());
		}
		int roleId = value.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleId, dest);
		int type = value.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(type, dest);
		int race = value.race;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(race, dest);
		int isGoldOpen = value.isGoldOpen;
		// When field 4 is left out, the matching Read never reaches case 4, so isGoldOpen is not
		// assigned on the reading side.
		if (isGoldOpen != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(isGoldOpen, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
    /// <summary>
    /// Field 4 is optional in the input, and its case runs only when its header appears.
    /// </summary>
    private static PBMessage.GM_RunicDrawBoxOperate Read(PBMessage.GM_RunicDrawBoxOperate value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBoxOperate obj = new PBMessage.GM_RunicDrawBoxOperate();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.roleId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBoxOperate obj2 = new PBMessage.GM_RunicDrawBoxOperate();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.type = source.ReadInt32();
				continue;
			case 3:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBoxOperate obj3 = new PBMessage.GM_RunicDrawBoxOperate();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				value.race = source.ReadInt32();
				continue;
			case 4:
				if (value == null)
				{
					PBMessage.GM_RunicDrawBoxOperate obj4 = new PBMessage.GM_RunicDrawBoxOperate();
					ProtoReader.NoteObject(obj4, source);
					value = obj4;
				}
				value.isGoldOpen = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RunicDrawBoxOperate obj5 = new PBMessage.GM_RunicDrawBoxOperate();
				ProtoReader.NoteObject(obj5, source);
				value = obj5;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RunicDrawBoxOperate obj6 = new PBMessage.GM_RunicDrawBoxOperate();
			ProtoReader.NoteObject(obj6, source);
			value = obj6;
		}
		return value;
	}
    /// <summary>
    /// Writes part and race as fields 1 and 2. A part of 3 with a race of 1 encodes as 08 03 10 01.
    /// </summary>
    private static void Write(PBMessage.GM_RunicEquip value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RunicEquip))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RunicEquip), ((object)value).GetType());
		}
		int part = value.part;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(part, dest);
		int race = value.race;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(race, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
    /// <summary>
    /// Each assignment overwrites the field, so if part or race repeats in the input, only its last
    /// value remains.
    /// </summary>
    private static PBMessage.GM_RunicEquip Read(PBMessage.GM_RunicEquip value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RunicEquip obj = new PBMessage.GM_RunicEquip();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.part = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RunicEquip obj2 = new PBMessage.GM_RunicEquip();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.race = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RunicEquip obj3 = new PBMessage.GM_RunicEquip();
				ProtoReader.NoteObject(obj3, source);
				value = obj3;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RunicEquip obj4 = new PBMessage.GM_RunicEquip();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}
    /// <summary>
    /// Writes typeId and num as fields 1 and 2, both every time.
    /// </summary>
    private static void Write(PBMessage.GM_RunicGrid value, ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(PBMessage.GM_RunicGrid))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RunicGrid), ((object)value).GetType());
		}
		int typeId = value.typeId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(typeId, dest);
		int num = value.num;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
    /// <summary>
    /// The local num holds the field number read from the header. It is unrelated to the message's
    /// num member, which case 2 assigns.
    /// </summary>
    private static PBMessage.GM_RunicGrid Read(PBMessage.GM_RunicGrid value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					PBMessage.GM_RunicGrid obj = new PBMessage.GM_RunicGrid();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				value.typeId = source.ReadInt32();
				continue;
			case 2:
				if (value == null)
				{
					PBMessage.GM_RunicGrid obj2 = new PBMessage.GM_RunicGrid();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.num = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GM_RunicGrid obj3 = new PBMessage.GM_RunicGrid();
				ProtoReader.NoteObject(obj3, source);
				value = obj3;
			}
			// Unknown fields are kept here as well, so a GM_RunicGrid read from newer input still
			// carries them when it is written back.
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			PBMessage.GM_RunicGrid obj4 = new PBMessage.GM_RunicGrid();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}
}
