/*
 * Pairs of static Write and Read routines encode and decode a group of PBMessage types in protobuf
 * wire format, using protobuf-net's ProtoWriter and ProtoReader inside the partial
 * PBMessageSerializer type model. Each Write emits its fields in ascending field-number order,
 * calls the matching Write overload for nested GM_Equip_Enchant_Info and GM_Equip_Enchant_Item
 * values, and then appends any retained unknown fields. Each Read loops over field headers until
 * the reader reports the end of input, creates its target object lazily and registers it with
 * NoteObject, and calls the nested Read overloads inside StartSubItem/EndSubItem pairs. Every
 * nested call must sit between its start and end calls on the same writer or reader, because those
 * calls fix the length prefix and the read limit.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Writes result as field 1 and, when it is present, the nested equipment as field 2, with any
	/// unknown fields retained from an earlier read appended last.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Advance_Return instance, ProtoWriter writer)
	{
		// The comparison is exact, so a derived type is passed to ThrowUnexpectedSubtype instead
		// of being encoded as this shape. The instance must be non-null, because GetType on null
		// throws NullReferenceException before anything is written.
		if (instance.GetType() != typeof(GM_Equip_Enchant_Advance_Return))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Advance_Return), instance.GetType());
		}
		// Scalars are written every time, even when they are zero. For example, result 5 produces
		// tag byte 0x08 (field 1 shifted left 3, wire type varint 0) followed by 0x05, and a
		// negative int32 takes ten varint bytes.
		int result = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		// A null equipment writes nothing for field 2, so the reader sees the field as absent and
		// leaves its own equipment as it was.
		if (instance.equipment != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// WireType.String marks the field as length-delimited. StartSubItem reserves room for
			// the length, and EndSubItem fills it in once the nested Write has emitted its bytes,
			// so these three calls must stay together and in this order.
			SubItemToken token = ProtoWriter.StartSubItem(instance.equipment, writer);
			Write(instance.equipment, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Re-emits the unknown fields that a previous Read captured, so a round trip keeps data
		// from field numbers this code does not handle.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Decodes into instance when one is given, merging into it; otherwise it creates the object on
	/// the first field seen. Fields missing from the stream keep whatever value the object already
	/// had.
	/// </summary>
	private static GM_Equip_Enchant_Advance_Return Read(GM_Equip_Enchant_Advance_Return instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or at the current sub-item limit,
		// and that ends the loop. Each case consumes exactly one field's payload before the next
		// header is read.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created and registered with NoteObject before any assignment, so
				// reference tracking knows about it. The same guard appears in every case because
				// any field may arrive first.
				if (instance == null)
				{
					GM_Equip_Enchant_Advance_Return message = new GM_Equip_Enchant_Advance_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// If field 1 occurs more than once, the last value read wins.
				int result = reader.ReadInt32();
				instance.result = result;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Advance_Return message = new GM_Equip_Enchant_Advance_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// The current equipment is passed in so the nested Read merges into it. For
				// example, an existing object with level 3 and a sub-message holding only field 4
				// keeps level 3 and takes the new haveexp.
				GM_Equip_Enchant_Info equipment = instance.equipment;
				// StartSubItem reads the length prefix and limits the reader to it, so the nested
				// loop stops at the end of the sub-message and does not consume the parent's later
				// fields.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				GM_Equip_Enchant_Info readEquipment = Read(equipment, reader);
				ProtoReader.EndSubItem(token, reader);
				GM_Equip_Enchant_Info newEquipment = readEquipment;
				// The nested Read never returns null, so the result is stored back each time, and
				// a null equipment is replaced by the newly created object.
				if (newEquipment != null)
				{
					instance.equipment = newEquipment;
				}
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Advance_Return message = new GM_Equip_Enchant_Advance_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// Unknown field numbers are kept as extension data rather than skipped, so the
				// matching Write can append them again.
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		// Reached when the input held no fields at all, such as a zero-length sub-message. A
		// default object is still returned, so callers never get null.
		if (instance == null)
		{
			GM_Equip_Enchant_Advance_Return created = new GM_Equip_Enchant_Advance_Return();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes equipgmid as field 1 as a 64-bit varint, then each list entry as its own field-2
	/// record. A null or empty list writes nothing for field 2.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Eat_Request instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Eat_Request))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Eat_Request), instance.GetType());
		}
		long equipgmid = instance.equipgmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(equipgmid, writer);
		if (instance.items != null)
		{
			List<GM_Equip_Enchant_Item> list = instance.items;
			// The repeated field is written unpacked: each item gets its own header and length
			// prefix, so two items yield two records tagged 0x12. Each item must be non-null,
			// since its Write calls GetType.
			foreach (GM_Equip_Enchant_Item item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	private static GM_Equip_Enchant_Eat_Request Read(GM_Equip_Enchant_Eat_Request instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Request message = new GM_Equip_Enchant_Eat_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				long equipgmid = reader.ReadInt64();
				instance.equipgmid = equipgmid;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Request message = new GM_Equip_Enchant_Eat_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// When an items list already exists, it is reused, so decoded entries are added
				// after the entries already present.
				List<GM_Equip_Enchant_Item> list = instance.items ?? new List<GM_Equip_Enchant_Item>();
				// The field number is remembered so the loop below can keep reading consecutive
				// entries with the same number without going back to the outer switch.
				int fieldNumber = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it matches fieldNumber;
				// otherwise it leaves the header for the outer ReadFieldHeader. For example, the
				// sequence item, item, field 1 reads two items here, and then field 1 is handled
				// by case 1.
				do
				{
					List<GM_Equip_Enchant_Item> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each entry is read into a fresh object from a null seed, so entries never
					// share state with one another.
					GM_Equip_Enchant_Item item = Read((GM_Equip_Enchant_Item)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Request message = new GM_Equip_Enchant_Eat_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_Enchant_Eat_Request created = new GM_Equip_Enchant_Eat_Request();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Same wire layout as the advance return: result as field 1, and an optional nested
	/// GM_Equip_Enchant_Info as field 2.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Eat_Return instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Eat_Return))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Eat_Return), instance.GetType());
		}
		int result = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		if (instance.equipment != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.equipment, writer);
			Write(instance.equipment, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Mirrors the advance return Read: field 1 sets result, field 2 merges into equipment, and any
	/// other number goes to extension data.
	/// </summary>
	private static GM_Equip_Enchant_Eat_Return Read(GM_Equip_Enchant_Eat_Return instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Return message = new GM_Equip_Enchant_Eat_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int result = reader.ReadInt32();
				instance.result = result;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Return message = new GM_Equip_Enchant_Eat_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// As in the other return messages, the nested object is decoded into the existing
				// equipment under the sub-item's length limit.
				GM_Equip_Enchant_Info equipment = instance.equipment;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				GM_Equip_Enchant_Info readEquipment = Read(equipment, reader);
				ProtoReader.EndSubItem(token, reader);
				GM_Equip_Enchant_Info newEquipment = readEquipment;
				if (newEquipment != null)
				{
					instance.equipment = newEquipment;
				}
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Eat_Return message = new GM_Equip_Enchant_Eat_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_Enchant_Eat_Return created = new GM_Equip_Enchant_Eat_Return();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes all four scalar fields in order 1 to 4 every time and has no nested messages.
	/// equipgmid goes through WriteInt64, and the other three are 32-bit varints.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Info instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Info))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Info), instance.GetType());
		}
		long equipgmid = instance.equipgmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(equipgmid, writer);
		// These field numbers must match the cases in the Read below. If a number in Read is not
		// among its cases, the value falls into the default case and ends up in extension data.
		int propetytype = instance.propetytype;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(propetytype, writer);
		int level = instance.level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		int haveexp = instance.haveexp;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(haveexp, writer);
		// Unknown fields are appended after the known ones, so they follow field 4 in the output.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Serves both for top-level decoding and for the nested equipment of the return messages. In
	/// the nested case, instance is the parent's current equipment and may be non-null.
	/// </summary>
	private static GM_Equip_Enchant_Info Read(GM_Equip_Enchant_Info instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Info message = new GM_Equip_Enchant_Info();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				long equipgmid = reader.ReadInt64();
				instance.equipgmid = equipgmid;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Info message = new GM_Equip_Enchant_Info();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int propetytype = reader.ReadInt32();
				instance.propetytype = propetytype;
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Info message = new GM_Equip_Enchant_Info();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int level = reader.ReadInt32();
				instance.level = level;
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Info message = new GM_Equip_Enchant_Info();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int haveexp = reader.ReadInt32();
				instance.haveexp = haveexp;
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Info message = new GM_Equip_Enchant_Info();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		// As in the other Read methods, an empty payload still yields a new default object.
		if (instance == null)
		{
			GM_Equip_Enchant_Info created = new GM_Equip_Enchant_Info();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes objectid and number as fields 1 and 2. These records are the list entries written by
	/// the eat and switch requests.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Item instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Item))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Item), instance.GetType());
		}
		int objectid = instance.objectid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(objectid, writer);
		int number = instance.number;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(number, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// The list readers call this with a null seed, so each entry's object is created here: on the
	/// first field, or at the end if the entry is empty.
	/// </summary>
	private static GM_Equip_Enchant_Item Read(GM_Equip_Enchant_Item instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Item message = new GM_Equip_Enchant_Item();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int objectid = reader.ReadInt32();
				instance.objectid = objectid;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Item message = new GM_Equip_Enchant_Item();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int number = reader.ReadInt32();
				instance.number = number;
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Item message = new GM_Equip_Enchant_Item();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		// An empty list entry still becomes a default item here, so list readers add a non-null
		// object for it.
		if (instance == null)
		{
			GM_Equip_Enchant_Item created = new GM_Equip_Enchant_Item();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Same wire shape as GM_Equip_Enchant_Eat_Request: equipgmid as field 1, and each item as a
	/// repeated field-2 record.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Switch_Request instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Switch_Request))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Switch_Request), instance.GetType());
		}
		long equipgmid = instance.equipgmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(equipgmid, writer);
		if (instance.items != null)
		{
			List<GM_Equip_Enchant_Item> list = instance.items;
			foreach (GM_Equip_Enchant_Item item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Decodes like the eat request, including reading a run of consecutive field-2 entries in one
	/// pass.
	/// </summary>
	private static GM_Equip_Enchant_Switch_Request Read(GM_Equip_Enchant_Switch_Request instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Request message = new GM_Equip_Enchant_Switch_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				long equipgmid = reader.ReadInt64();
				instance.equipgmid = equipgmid;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Request message = new GM_Equip_Enchant_Switch_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				// An existing items list is reused here as well, so decoded entries come after any
				// entries it already holds.
				List<GM_Equip_Enchant_Item> list = instance.items ?? new List<GM_Equip_Enchant_Item>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<GM_Equip_Enchant_Item> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					GM_Equip_Enchant_Item item = Read((GM_Equip_Enchant_Item)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Request message = new GM_Equip_Enchant_Switch_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_Enchant_Switch_Request created = new GM_Equip_Enchant_Switch_Request();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Result plus optional equipment, the same shape as the other two enchant return messages.
	/// </summary>
	private static void Write(GM_Equip_Enchant_Switch_Return instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_Enchant_Switch_Return))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_Enchant_Switch_Return), instance.GetType());
		}
		int result = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		if (instance.equipment != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(instance.equipment, writer);
			Write(instance.equipment, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Field 2 merges into the current equipment exactly as in the eat and advance returns.
	/// </summary>
	private static GM_Equip_Enchant_Switch_Return Read(GM_Equip_Enchant_Switch_Return instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Return message = new GM_Equip_Enchant_Switch_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int result = reader.ReadInt32();
				instance.result = result;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Return message = new GM_Equip_Enchant_Switch_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				GM_Equip_Enchant_Info equipment = instance.equipment;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				GM_Equip_Enchant_Info readEquipment = Read(equipment, reader);
				ProtoReader.EndSubItem(token, reader);
				GM_Equip_Enchant_Info newEquipment = readEquipment;
				if (newEquipment != null)
				{
					instance.equipment = newEquipment;
				}
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_Enchant_Switch_Return message = new GM_Equip_Enchant_Switch_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_Enchant_Switch_Return created = new GM_Equip_Enchant_Switch_Return();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes two 32-bit varint fields, skillid and fuwenskillid, every time.
	/// </summary>
	private static void Write(GM_Equip_FuwenSkill_Request instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_FuwenSkill_Request))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_FuwenSkill_Request), instance.GetType());
		}
		int skillid = instance.skillid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skillid, writer);
		int fuwenskillid = instance.fuwenskillid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(fuwenskillid, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Fields 1 and 2 map to skillid and fuwenskillid, and any other number is kept as extension
	/// data.
	/// </summary>
	private static GM_Equip_FuwenSkill_Request Read(GM_Equip_FuwenSkill_Request instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Request message = new GM_Equip_FuwenSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int skillid = reader.ReadInt32();
				instance.skillid = skillid;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Request message = new GM_Equip_FuwenSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int fuwenskillid = reader.ReadInt32();
				instance.fuwenskillid = fuwenskillid;
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Request message = new GM_Equip_FuwenSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_FuwenSkill_Request created = new GM_Equip_FuwenSkill_Request();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// The field numbers shift here: result takes field 1, so skillid is field 2 and fuwenskillid
	/// is field 3, unlike the request, where skillid is field 1.
	/// </summary>
	private static void Write(GM_Equip_FuwenSkill_Return instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_FuwenSkill_Return))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_FuwenSkill_Return), instance.GetType());
		}
		int result = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int skillid = instance.skillid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skillid, writer);
		int fuwenskillid = instance.fuwenskillid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(fuwenskillid, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Fields may arrive in any order. For example, a stream holding only field 3 leaves result and
	/// skillid at their existing or default values.
	/// </summary>
	private static GM_Equip_FuwenSkill_Return Read(GM_Equip_FuwenSkill_Return instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Return message = new GM_Equip_FuwenSkill_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int result = reader.ReadInt32();
				instance.result = result;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Return message = new GM_Equip_FuwenSkill_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int skillid = reader.ReadInt32();
				instance.skillid = skillid;
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Return message = new GM_Equip_FuwenSkill_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int fuwenskillid = reader.ReadInt32();
				instance.fuwenskillid = fuwenskillid;
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_FuwenSkill_Return message = new GM_Equip_FuwenSkill_Return();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			GM_Equip_FuwenSkill_Return created = new GM_Equip_FuwenSkill_Return();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes holepos as field 1 and skillid as field 2, both every time, followed by any retained
	/// unknown fields.
	/// </summary>
	private static void Write(GM_Equip_PassiveSkill_Request instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(GM_Equip_PassiveSkill_Request))
		{
			ThrowUnexpectedSubtype(typeof(GM_Equip_PassiveSkill_Request), instance.GetType());
		}
		int holepos = instance.holepos;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(holepos, writer);
		int skillid = instance.skillid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skillid, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Same lazy-creation pattern as the other Read methods: field 1 sets holepos and field 2 sets
	/// skillid.
	/// </summary>
	private static GM_Equip_PassiveSkill_Request Read(GM_Equip_PassiveSkill_Request instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					GM_Equip_PassiveSkill_Request message = new GM_Equip_PassiveSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int holepos = reader.ReadInt32();
				instance.holepos = holepos;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					GM_Equip_PassiveSkill_Request message = new GM_Equip_PassiveSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				int skillid = reader.ReadInt32();
				instance.skillid = skillid;
				break;
			}
			default:
			{
				if (instance == null)
				{
					GM_Equip_PassiveSkill_Request message = new GM_Equip_PassiveSkill_Request();
					ProtoReader.NoteObject(message, reader);
					instance = message;
				}
				reader.AppendExtensionData(instance);
				break;
			}
			}
		}
		// The final fallback, as in the other Read methods, so the result is never null.
		if (instance == null)
		{
			GM_Equip_PassiveSkill_Request created = new GM_Equip_PassiveSkill_Request();
			ProtoReader.NoteObject(created, reader);
			instance = created;
		}
		return instance;
	}
}
