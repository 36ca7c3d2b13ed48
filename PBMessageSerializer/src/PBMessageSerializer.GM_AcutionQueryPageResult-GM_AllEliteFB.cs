/*
 * Converts several message types to and from the protobuf wire format. Each type has a Write/Read
 * pair, except GM_AllEliteFB, which has only Write here. Write checks the exact runtime type, then
 * emits the fields in field-number order. Nested messages are wrapped in length-delimited
 * sub-items and serialized by calling the matching Write for the element type. The matching Read
 * loops over field headers until the current message or sub-item ends. It creates the target
 * instance the first time it needs one and dispatches on the field number. Unknown fields go into
 * extension data, which Write appends again at the end, so they survive a read-then-write round
 * trip.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Serializes one auction query page result: page and result as varints, then each auction item
	/// as a separate length-delimited field 3. The writer must already be positioned inside the
	/// enclosing message, because this method emits only the fields, never a length or type prefix
	/// of its own.
	/// </summary>
	private static void Write(PBMessage.GM_AcutionQueryPageResult message, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass would carry members this routine does not
		// know how to write, so protobuf-net's ThrowUnexpectedSubtype throws instead of silently
		// dropping data.
		if (message.GetType() != typeof(PBMessage.GM_AcutionQueryPageResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AcutionQueryPageResult), message.GetType());
		}
		int page = message.page;
		// The header for field 1 with Variant wire type encodes as (1<<3)|0 = 0x08. The value is
		// written even when it is 0, so page and result always appear on the wire.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(page, writer);
		int result = message.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		// A null list and an empty list both produce no field-3 bytes, so a reader cannot tell the
		// two apart.
		if (message.items != null)
		{
			List<PBMessage.GM_AuctionItem> items = message.items;
			int count = items.Count;
			for (int i = 0; i < count; i++)
			{
				PBMessage.GM_AuctionItem item = items[i];
				// Each element gets its own tag, (3<<3)|2 = 0x1A, instead of being packed.
				// StartSubItem and EndSubItem reserve and then fill in the length prefix around
				// the nested item's bytes.
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				PBMessageSerializer.Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data goes after the known fields, re-emitting any unknown fields that Read
		// stored on this message.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads fields into message, or into a new instance if message is null. It stops when
	/// ReadFieldHeader returns 0 at the end of the current message or sub-item. Fields may arrive
	/// in any order, and a repeated scalar field simply overwrites the earlier value.
	/// </summary>
	private static PBMessage.GM_AcutionQueryPageResult Read(PBMessage.GM_AcutionQueryPageResult message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				// The instance is created only on the first field, and NoteObject registers it
				// with the reader before any member is assigned. Every case repeats this, because
				// any field number can be the first one seen.
				if (message == null)
				{
					PBMessage.GM_AcutionQueryPageResult created = new PBMessage.GM_AcutionQueryPageResult();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.page = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_AcutionQueryPageResult created = new PBMessage.GM_AcutionQueryPageResult();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.result = value;
				break;
			case 3:
				if (message == null)
				{
					PBMessage.GM_AcutionQueryPageResult created = new PBMessage.GM_AcutionQueryPageResult();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<PBMessage.GM_AuctionItem> list = message.items;
				if (list == null)
				{
					list = new List<PBMessage.GM_AuctionItem>();
				}
				// The field number is kept so that TryReadFieldHeader consumes the next header
				// only when it repeats field 3. A different header is left in place for the outer
				// loop. Two adjacent 0x1A items are therefore read in one pass through the
				// do/while.
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing a typed null selects the GM_AuctionItem overload and makes it create
					// a fresh element for each sub-item.
					PBMessage.GM_AuctionItem item = PBMessageSerializer.Read((PBMessage.GM_AuctionItem)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			// Any field number not listed above is handed to AppendExtensionData instead of being
			// skipped, which lets a matching Write reproduce it.
			default:
				if (message == null)
				{
					PBMessage.GM_AcutionQueryPageResult created = new PBMessage.GM_AcutionQueryPageResult();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		// With empty input the loop never runs, so a default instance is created here. The method
		// never returns null.
		if (message == null)
		{
			PBMessage.GM_AcutionQueryPageResult created = new PBMessage.GM_AcutionQueryPageResult();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes a friend-add packet. The two ids are written unconditionally. Flag, name and
	/// level are written only when they differ from 0 or empty, which keeps a typical packet
	/// smaller.
	/// </summary>
	private static void Write(PBMessage.GM_ADDFriendPack message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_ADDFriendPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ADDFriendPack), message.GetType());
		}
		int add_f_playerid = message.add_f_playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(add_f_playerid, writer);
		int add_f_friendid = message.add_f_friendid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(add_f_friendid, writer);
		int add_f_flag = message.add_f_flag;
		// A zero flag writes nothing, so on read the field keeps whatever value the instance had
		// before.
		if (add_f_flag != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(add_f_flag, writer);
		}
		string add_f_name = message.add_f_name;
		// Both null and "" are skipped, so an empty name and a missing name look the same on the
		// wire.
		if (add_f_name != null && add_f_name != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(add_f_name, writer);
		}
		int add_f_level = message.add_f_level;
		if (add_f_level != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(add_f_level, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Rebuilds a friend-add packet. Each field case assigns exactly one member, and fields absent
	/// from the input leave their members untouched.
	/// </summary>
	private static PBMessage.GM_ADDFriendPack Read(PBMessage.GM_ADDFriendPack message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.add_f_playerid = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.add_f_friendid = value;
				break;
			case 3:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.add_f_flag = value;
				break;
			case 4:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				string name = reader.ReadString();
				// A null string is not assigned, so the name the instance already holds is kept.
				if (name != null)
				{
					message.add_f_name = name;
				}
				break;
			case 5:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.add_f_level = value;
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_ADDFriendPack created = new PBMessage.GM_ADDFriendPack();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes a role id followed by its mines. Each mine is a field-2 sub-item written by the
	/// GM_Mine overload of Write.
	/// </summary>
	private static void Write(PBMessage.GM_AddMine message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_AddMine))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AddMine), message.GetType());
		}
		int roleId = message.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		// When mines is null, only roleId and the extension data are emitted.
		if (message.mines != null)
		{
			List<PBMessage.GM_Mine> mines = message.mines;
			int count = mines.Count;
			for (int i = 0; i < count; i++)
			{
				PBMessage.GM_Mine mine = mines[i];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(mine, writer);
				PBMessageSerializer.Write(mine, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads roleId and the repeated GM_Mine elements. It follows the same lazy-creation and
	/// end-of-stream rules as the other Read methods here.
	/// </summary>
	private static PBMessage.GM_AddMine Read(PBMessage.GM_AddMine message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_AddMine created = new PBMessage.GM_AddMine();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.roleId = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_AddMine created = new PBMessage.GM_AddMine();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				// Elements are added to this local list, starting from the list already on the
				// message when it is not null.
				List<PBMessage.GM_Mine> list = message.mines;
				if (list == null)
				{
					list = new List<PBMessage.GM_Mine>();
				}
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_Mine mine = PBMessageSerializer.Read((PBMessage.GM_Mine)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(mine);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_AddMine created = new PBMessage.GM_AddMine();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_AddMine created = new PBMessage.GM_AddMine();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes a count and a list of integer player ids. Each id is unpacked with its own header, so
	/// ids [5, 7] become 0x10 0x05 0x10 0x07.
	/// </summary>
	private static void Write(PBMessage.GM_AddPlayerList message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_AddPlayerList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AddPlayerList), message.GetType());
		}
		// count is a separate field. Nothing in this method derives it from playerid.Count or
		// checks it against the list.
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.playerid != null)
		{
			List<int> playerid = message.playerid;
			int count2 = playerid.Count;
			for (int i = 0; i < count2; i++)
			{
				// Int32 values go out as varints, so a negative id takes 10 bytes, while an id
				// below 128 takes 1 byte.
				int id = playerid[i];
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the count and the player ids. It accepts both unpacked ids and a packed
	/// length-delimited block for field 2.
	/// </summary>
	private static PBMessage.GM_AddPlayerList Read(PBMessage.GM_AddPlayerList message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_AddPlayerList created = new PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.count = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_AddPlayerList created = new PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<int> list = message.playerid;
				if (list == null)
				{
					list = new List<int>();
				}
				// If the wire type is not String, the ids are unpacked, one header per id, and
				// this branch keeps reading while field 2 repeats.
				if (reader.WireType != WireType.String)
				{
					value = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					// Length-delimited field 2 means packed encoding. For example 0x12 0x02 0x05
					// 0x07 holds ids 5 and 7, and HasSubValue keeps returning true until those 2
					// bytes are used up.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_AddPlayerList created = new PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_AddPlayerList created = new PBMessage.GM_AddPlayerList();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes enchant info for equipment: the count, then each GM_Equip_Enchant_Info as a
	/// field-2 sub-item. It has the same shape as the other list messages in this class.
	/// </summary>
	private static void Write(PBMessage.GM_ALL_Equip_Enchant message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_ALL_Equip_Enchant))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ALL_Equip_Enchant), message.GetType());
		}
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		// Nothing is written for the list when it is null, but count is still sent.
		if (message.equipments != null)
		{
			List<PBMessage.GM_Equip_Enchant_Info> equipments = message.equipments;
			int count2 = equipments.Count;
			for (int i = 0; i < count2; i++)
			{
				PBMessage.GM_Equip_Enchant_Info equipment = equipments[i];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(equipment, writer);
				PBMessageSerializer.Write(equipment, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the count and the repeated enchant entries. It builds a new instance only when the
	/// caller passes null and the input contains at least one field, or when the input is empty.
	/// </summary>
	private static PBMessage.GM_ALL_Equip_Enchant Read(PBMessage.GM_ALL_Equip_Enchant message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_ALL_Equip_Enchant created = new PBMessage.GM_ALL_Equip_Enchant();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.count = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_ALL_Equip_Enchant created = new PBMessage.GM_ALL_Equip_Enchant();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<PBMessage.GM_Equip_Enchant_Info> list = message.equipments;
				if (list == null)
				{
					list = new List<PBMessage.GM_Equip_Enchant_Info>();
				}
				// Consecutive field-2 headers are read in one loop. A field 2 that appears again
				// after some other field re-enters this case later.
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_Equip_Enchant_Info equipment = PBMessageSerializer.Read((PBMessage.GM_Equip_Enchant_Info)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(equipment);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_ALL_Equip_Enchant created = new PBMessage.GM_ALL_Equip_Enchant();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_ALL_Equip_Enchant created = new PBMessage.GM_ALL_Equip_Enchant();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes forge equipment entries: count as field 1, each GM_Forge_Equipment as a
	/// length-delimited field 2.
	/// </summary>
	private static void Write(PBMessage.GM_ALL_Forge message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_ALL_Forge))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ALL_Forge), message.GetType());
		}
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.equipments != null)
		{
			List<PBMessage.GM_Forge_Equipment> equipments = message.equipments;
			int count2 = equipments.Count;
			for (int i = 0; i < count2; i++)
			{
				PBMessage.GM_Forge_Equipment equipment = equipments[i];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(equipment, writer);
				PBMessageSerializer.Write(equipment, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the forge data. Elements are read by the GM_Forge_Equipment overload with a null
	/// target, so each sub-item yields a new object.
	/// </summary>
	private static PBMessage.GM_ALL_Forge Read(PBMessage.GM_ALL_Forge message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_ALL_Forge created = new PBMessage.GM_ALL_Forge();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.count = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_ALL_Forge created = new PBMessage.GM_ALL_Forge();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<PBMessage.GM_Forge_Equipment> list = message.equipments;
				if (list == null)
				{
					list = new List<PBMessage.GM_Forge_Equipment>();
				}
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_Forge_Equipment equipment = PBMessageSerializer.Read((PBMessage.GM_Forge_Equipment)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(equipment);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_ALL_Forge created = new PBMessage.GM_ALL_Forge();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_ALL_Forge created = new PBMessage.GM_ALL_Forge();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes bless data: count as field 1, then each GM_BlessData as its own field-2 sub-item.
	/// </summary>
	private static void Write(PBMessage.GM_AllBlessInfo message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_AllBlessInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllBlessInfo), message.GetType());
		}
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.blesses != null)
		{
			List<PBMessage.GM_BlessData> blesses = message.blesses;
			int count2 = blesses.Count;
			for (int i = 0; i < count2; i++)
			{
				PBMessage.GM_BlessData bless = blesses[i];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(bless, writer);
				PBMessageSerializer.Write(bless, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the count and the repeated bless entries, with unknown fields kept as extension data.
	/// </summary>
	private static PBMessage.GM_AllBlessInfo Read(PBMessage.GM_AllBlessInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_AllBlessInfo created = new PBMessage.GM_AllBlessInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.count = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_AllBlessInfo created = new PBMessage.GM_AllBlessInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<PBMessage.GM_BlessData> list = message.blesses;
				if (list == null)
				{
					list = new List<PBMessage.GM_BlessData>();
				}
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The nested Read stops at the end of its sub-item, and EndSubItem then checks
					// the length and returns the reader to this message's fields.
					PBMessage.GM_BlessData bless = PBMessageSerializer.Read((PBMessage.GM_BlessData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(bless);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_AllBlessInfo created = new PBMessage.GM_AllBlessInfo();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_AllBlessInfo created = new PBMessage.GM_AllBlessInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes the devil list. count is always written. The list elements follow as field 2,
	/// then restTime and restDiamond only when they are non-zero.
	/// </summary>
	private static void Write(PBMessage.GM_AllDevil message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_AllDevil))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllDevil), message.GetType());
		}
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.datas != null)
		{
			List<PBMessage.GM_Devil> datas = message.datas;
			int count2 = datas.Count;
			for (int i = 0; i < count2; i++)
			{
				PBMessage.GM_Devil devil = datas[i];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(devil, writer);
				PBMessageSerializer.Write(devil, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int restTime = message.restTime;
		// A zero restTime is omitted, and the same rule applies to restDiamond. A reader therefore
		// sees zero for these only if its instance started at zero.
		if (restTime != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(restTime, writer);
		}
		int restDiamond = message.restDiamond;
		if (restDiamond != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(restDiamond, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads the four devil fields. The two optional ints in cases 3 and 4 can arrive before or
	/// after the list entries, and each one overwrites its member directly.
	/// </summary>
	private static PBMessage.GM_AllDevil Read(PBMessage.GM_AllDevil message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (message == null)
				{
					PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.count = value;
				break;
			case 2:
				if (message == null)
				{
					PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<PBMessage.GM_Devil> list = message.datas;
				if (list == null)
				{
					list = new List<PBMessage.GM_Devil>();
				}
				// This holds the same value as field, 2 here. It limits the do/while to headers
				// that repeat field 2.
				value = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_Devil devil = PBMessageSerializer.Read((PBMessage.GM_Devil)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(devil);
				}
				while (reader.TryReadFieldHeader(value));
				break;
			case 3:
				if (message == null)
				{
					PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.restTime = value;
				break;
			case 4:
				if (message == null)
				{
					PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				value = reader.ReadInt32();
				message.restDiamond = value;
				break;
			default:
				if (message == null)
				{
					PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData(message);
				break;
			}
		}
		if (message == null)
		{
			PBMessage.GM_AllDevil created = new PBMessage.GM_AllDevil();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Serializes the elite data. count is unsigned here and goes through WriteUInt32, so a varint
	/// of at most 5 bytes is produced even for values above int.MaxValue.
	/// </summary>
	private static void Write(PBMessage.GM_AllEliteFB message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_AllEliteFB))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllEliteFB), message.GetType());
		}
		uint count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(count, writer);
		if (message.datas != null)
		{
			List<PBMessage.GM_EliteFB> datas = message.datas;
			int count2 = datas.Count;
			for (int i = 0; i < count2; i++)
			{
				PBMessage.GM_EliteFB eliteFB = datas[i];
				// Every GM_EliteFB gets its own field-2 header (0x12), and its body is
				// length-prefixed by the surrounding StartSubItem/EndSubItem pair.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(eliteFB, writer);
				PBMessageSerializer.Write(eliteFB, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// As in every Write here, extension data comes last, after all known fields.
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
