/*
 * Converts a group of game message types to and from the protocol buffers wire format using
 * protobuf-net's ProtoWriter and ProtoReader, with a Write and a Read overload for each type
 * inside the partial serializer model. Each Write checks the exact runtime type, emits known
 * fields in ascending field-number order and ends by replaying any stored extension data. Each
 * Read loops over field headers until the reader reports the end of the current message, sends
 * known numbers to typed setters and keeps every other number as extension data. Nested messages
 * and list elements go through the matching overloads inside StartSubItem/EndSubItem pairs, so
 * GM_PickBlessReturn calls the GM_AngelData overloads and the pack types call those for their
 * element types. Every Read creates its target only when needed and still returns a new registered
 * instance for empty input.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Reads GM_PickBless, whose only known field is 1 (pos). Pass an existing instance to merge
	/// fields into it, or null to get a new one. The loop ends when ReadFieldHeader returns 0,
	/// which marks the end of this message or of the enclosing sub-item.
	/// </summary>
	private static PBMessage.GM_PickBless Read(PBMessage.GM_PickBless message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is stored as raw extension data rather than dropped,
			// so a later Write of the same object emits it again.
			if (num != 1)
			{
				// The instance is built only once a field arrives, and NoteObject registers it
				// with the reader right after construction, before any value is set on it.
				if (message == null)
				{
					PBMessage.GM_PickBless gm_PickBless = new PBMessage.GM_PickBless();
					ProtoReader.NoteObject(gm_PickBless, reader);
					message = gm_PickBless;
				}
				reader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PickBless gm_PickBless2 = new PBMessage.GM_PickBless();
					ProtoReader.NoteObject(gm_PickBless2, reader);
					message = gm_PickBless2;
				}
				// A repeated field 1 overwrites the earlier value, so the last pos on the wire
				// wins.
				int pos = reader.ReadInt32();
				message.pos = pos;
			}
		}
		// Input with no headers at all still yields a new registered instance, so callers get an
		// object with default values rather than null.
		if (message == null)
		{
			PBMessage.GM_PickBless gm_PickBless3 = new PBMessage.GM_PickBless();
			ProtoReader.NoteObject(gm_PickBless3, reader);
			message = gm_PickBless3;
		}
		return message;
	}

	/// <summary>
	/// Accepts only the exact GM_PickBlessReturn type; a subclass instance makes
	/// ThrowUnexpectedSubtype throw, because only the fields listed here would be written.
	/// </summary>
	private static void Write(PBMessage.GM_PickBlessReturn message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PickBlessReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PickBlessReturn), message.GetType());
		}
		// result and pos are written even when zero. Each header is (field << 3) | wire type, so
		// field 1 as Variant is the byte 8 and field 2 is 16.
		int result = message.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteInt32 sign-extends negative values to a ten-byte varint, so result = -1 costs
		// eleven bytes with its header, while result = 5 costs two.
		ProtoWriter.WriteInt32(result, writer);
		int pos = message.pos;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(pos, writer);
		PBMessage.GM_AngelData angel = message.angel;
		// A null angel is skipped, so field 3 is absent on the wire instead of being written as an
		// empty message.
		if (angel != null)
		{
			// Field 3 uses the length-delimited wire type, giving header 26. StartSubItem and
			// EndSubItem frame the nested GM_AngelData bytes with their length, so each token must
			// be ended once, in nesting order.
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(angel, writer);
			PBMessageSerializer.Write(angel, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Extension data kept by an earlier Read is written last, after all known fields.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fields 1, 2 and 3 map to result, pos and angel; any other number goes to extension data.
	/// Fields can arrive in any order because each header is dispatched on its own.
	/// </summary>
	private static PBMessage.GM_PickBlessReturn Read(PBMessage.GM_PickBlessReturn message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (message == null)
						{
							PBMessage.GM_PickBlessReturn gm_PickBlessReturn = new PBMessage.GM_PickBlessReturn();
							ProtoReader.NoteObject(gm_PickBlessReturn, reader);
							message = gm_PickBlessReturn;
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							PBMessage.GM_PickBlessReturn gm_PickBlessReturn2 = new PBMessage.GM_PickBlessReturn();
							ProtoReader.NoteObject(gm_PickBlessReturn2, reader);
							message = gm_PickBlessReturn2;
						}
						// The current angel is passed in, so a second field 3 on the wire merges
						// into the object read from the first one instead of replacing it, as
						// protobuf does for embedded messages.
						PBMessage.GM_AngelData angel = message.angel;
						// StartSubItem limits the nested Read to this field's length. The inner
						// loop's ReadFieldHeader then returns 0 at the end of the angel bytes, and
						// control comes back here.
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						PBMessage.GM_AngelData gm_AngelData = PBMessageSerializer.Read(angel, reader);
						ProtoReader.EndSubItem(token2, reader);
						PBMessage.GM_AngelData gm_AngelData2 = gm_AngelData;
						// Only a non-null result replaces the stored angel.
						if (gm_AngelData2 != null)
						{
							message.angel = gm_AngelData2;
						}
					}
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PickBlessReturn gm_PickBlessReturn3 = new PBMessage.GM_PickBlessReturn();
						ProtoReader.NoteObject(gm_PickBlessReturn3, reader);
						message = gm_PickBlessReturn3;
					}
					// pos and result are read as int32 varints, so a ten-byte varint written for a
					// negative value reads back as the same negative int.
					int pos = reader.ReadInt32();
					message.pos = pos;
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PickBlessReturn gm_PickBlessReturn4 = new PBMessage.GM_PickBlessReturn();
					ProtoReader.NoteObject(gm_PickBlessReturn4, reader);
					message = gm_PickBlessReturn4;
				}
				int result = reader.ReadInt32();
				message.result = result;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PickBlessReturn gm_PickBlessReturn5 = new PBMessage.GM_PickBlessReturn();
			ProtoReader.NoteObject(gm_PickBlessReturn5, reader);
			message = gm_PickBlessReturn5;
		}
		return message;
	}

	/// <summary>
	/// DropID and fbid are unsigned, so WriteUInt32 never sign-extends. Values from 0 to 4294967295
	/// take one to five bytes; for example, 300 becomes the two bytes 0xAC 0x02.
	/// </summary>
	private static void Write(PBMessage.GM_PickUp message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PickUp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PickUp), message.GetType());
		}
		// Both fields are always written, so a zero DropID still appears on the wire as header 8
		// followed by the byte 0.
		uint dropID = message.DropID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(dropID, writer);
		uint fbid = message.fbid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbid, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 fills DropID and field 2 fills fbid in whatever order they arrive; other numbers
	/// become extension data.
	/// </summary>
	private static PBMessage.GM_PickUp Read(PBMessage.GM_PickUp message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						PBMessage.GM_PickUp gm_PickUp = new PBMessage.GM_PickUp();
						ProtoReader.NoteObject(gm_PickUp, reader);
						message = gm_PickUp;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PickUp gm_PickUp2 = new PBMessage.GM_PickUp();
						ProtoReader.NoteObject(gm_PickUp2, reader);
						message = gm_PickUp2;
					}
					uint fbid = reader.ReadUInt32();
					message.fbid = fbid;
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PickUp gm_PickUp3 = new PBMessage.GM_PickUp();
					ProtoReader.NoteObject(gm_PickUp3, reader);
					message = gm_PickUp3;
				}
				// A repeated field 1 overwrites DropID, so the last value on the wire is kept.
				uint dropID = reader.ReadUInt32();
				message.DropID = dropID;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PickUp gm_PickUp4 = new PBMessage.GM_PickUp();
			ProtoReader.NoteObject(gm_PickUp4, reader);
			message = gm_PickUp4;
		}
		return message;
	}

	/// <summary>
	/// count is written as stored and is not computed from buffs here, so the two values travel
	/// separately.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerBuffPack message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerBuffPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerBuffPack), message.GetType());
		}
		uint count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(count, writer);
		// A null or empty list writes nothing for field 2. Otherwise each element gets its own
		// field-2 header and length-prefixed body, so three buffs give three consecutive field-2
		// records rather than one packed block.
		if (message.buffs != null)
		{
			List<PBMessage.GM_Buff> buffs = message.buffs;
			foreach (PBMessage.GM_Buff gm_Buff in buffs)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gm_Buff, writer);
				PBMessageSerializer.Write(gm_Buff, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// count is read as a plain value and is not compared with the number of buffs read. Field 2 is
	/// gathered element by element.
	/// </summary>
	private static PBMessage.GM_PlayerBuffPack Read(PBMessage.GM_PlayerBuffPack message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						PBMessage.GM_PlayerBuffPack gm_PlayerBuffPack = new PBMessage.GM_PlayerBuffPack();
						ProtoReader.NoteObject(gm_PlayerBuffPack, reader);
						message = gm_PlayerBuffPack;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerBuffPack gm_PlayerBuffPack2 = new PBMessage.GM_PlayerBuffPack();
						ProtoReader.NoteObject(gm_PlayerBuffPack2, reader);
						message = gm_PlayerBuffPack2;
					}
					// Starts from the message's current list, or from a new empty one when that is
					// null, and appends to it. Nothing is cleared first, so when buffs already
					// holds elements, the new ones follow them.
					List<PBMessage.GM_Buff> list = message.buffs ?? new List<PBMessage.GM_Buff>();
					// The field number is kept so that TryReadFieldHeader consumes the next header
					// only if it has the same number. A header with a different number is left for
					// the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PBMessage.GM_Buff> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes each element a new GM_Buff instead of merging into an
						// earlier one.
						PBMessage.GM_Buff item = PBMessageSerializer.Read((PBMessage.GM_Buff)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerBuffPack gm_PlayerBuffPack3 = new PBMessage.GM_PlayerBuffPack();
					ProtoReader.NoteObject(gm_PlayerBuffPack3, reader);
					message = gm_PlayerBuffPack3;
				}
				uint count = reader.ReadUInt32();
				message.count = count;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerBuffPack gm_PlayerBuffPack4 = new PBMessage.GM_PlayerBuffPack();
			ProtoReader.NoteObject(gm_PlayerBuffPack4, reader);
			message = gm_PlayerBuffPack4;
		}
		return message;
	}

	/// <summary>
	/// playerid, level and profession are always written. name is omitted only when it is null, and
	/// is otherwise written as a length-prefixed UTF-8 string under header 26.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerData message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerData), message.GetType());
		}
		int playerid = message.playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(playerid, writer);
		int level = message.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		if (message.name != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(message.name, writer);
		}
		int profession = message.profession;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(profession, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fields 1 to 4 map to playerid, level, name and profession. Unknown numbers are kept as
	/// extension data so they survive a read-then-write round trip.
	/// </summary>
	private static PBMessage.GM_PlayerData Read(PBMessage.GM_PlayerData message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (message == null)
							{
								PBMessage.GM_PlayerData gm_PlayerData = new PBMessage.GM_PlayerData();
								ProtoReader.NoteObject(gm_PlayerData, reader);
								message = gm_PlayerData;
							}
							reader.AppendExtensionData(message);
						}
						else
						{
							if (message == null)
							{
								PBMessage.GM_PlayerData gm_PlayerData2 = new PBMessage.GM_PlayerData();
								ProtoReader.NoteObject(gm_PlayerData2, reader);
								message = gm_PlayerData2;
							}
							int profession = reader.ReadInt32();
							message.profession = profession;
						}
					}
					else
					{
						if (message == null)
						{
							PBMessage.GM_PlayerData gm_PlayerData3 = new PBMessage.GM_PlayerData();
							ProtoReader.NoteObject(gm_PlayerData3, reader);
							message = gm_PlayerData3;
						}
						// A null from ReadString leaves any name already on the message unchanged.
						string name = reader.ReadString();
						if (name != null)
						{
							message.name = name;
						}
					}
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerData gm_PlayerData4 = new PBMessage.GM_PlayerData();
						ProtoReader.NoteObject(gm_PlayerData4, reader);
						message = gm_PlayerData4;
					}
					int level = reader.ReadInt32();
					message.level = level;
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerData gm_PlayerData5 = new PBMessage.GM_PlayerData();
					ProtoReader.NoteObject(gm_PlayerData5, reader);
					message = gm_PlayerData5;
				}
				int playerid = reader.ReadInt32();
				message.playerid = playerid;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerData gm_PlayerData6 = new PBMessage.GM_PlayerData();
			ProtoReader.NoteObject(gm_PlayerData6, reader);
			message = gm_PlayerData6;
		}
		return message;
	}

	/// <summary>
	/// Fields go out as 1, 2 and 3, so the datalist records sit between count and leftFriendCount
	/// on the wire. count is written as stored, not derived from datalist.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerDataList message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerDataList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerDataList), message.GetType());
		}
		int count = message.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.datalist != null)
		{
			List<PBMessage.GM_PlayerData> datalist = message.datalist;
			foreach (PBMessage.GM_PlayerData gm_PlayerData in datalist)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gm_PlayerData, writer);
				PBMessageSerializer.Write(gm_PlayerData, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int leftFriendCount = message.leftFriendCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(leftFriendCount, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Each header is dispatched separately. A field 3 arriving between two runs of field 2 ends
	/// the first do-while, and the next field-2 header enters the list branch again.
	/// </summary>
	private static PBMessage.GM_PlayerDataList Read(PBMessage.GM_PlayerDataList message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (message == null)
						{
							PBMessage.GM_PlayerDataList gm_PlayerDataList = new PBMessage.GM_PlayerDataList();
							ProtoReader.NoteObject(gm_PlayerDataList, reader);
							message = gm_PlayerDataList;
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							PBMessage.GM_PlayerDataList gm_PlayerDataList2 = new PBMessage.GM_PlayerDataList();
							ProtoReader.NoteObject(gm_PlayerDataList2, reader);
							message = gm_PlayerDataList2;
						}
						int leftFriendCount = reader.ReadInt32();
						message.leftFriendCount = leftFriendCount;
					}
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerDataList gm_PlayerDataList3 = new PBMessage.GM_PlayerDataList();
						ProtoReader.NoteObject(gm_PlayerDataList3, reader);
						message = gm_PlayerDataList3;
					}
					// Uses the current datalist when there is one, or a new list otherwise;
					// elements read here are appended after any already present.
					List<PBMessage.GM_PlayerData> list = message.datalist ?? new List<PBMessage.GM_PlayerData>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PBMessage.GM_PlayerData> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each GM_PlayerData is read through the overload above, inside its own
						// sub-item, so its name and other fields are bounded by that element's
						// length.
						PBMessage.GM_PlayerData item = PBMessageSerializer.Read((PBMessage.GM_PlayerData)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerDataList gm_PlayerDataList4 = new PBMessage.GM_PlayerDataList();
					ProtoReader.NoteObject(gm_PlayerDataList4, reader);
					message = gm_PlayerDataList4;
				}
				int count = reader.ReadInt32();
				message.count = count;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerDataList gm_PlayerDataList5 = new PBMessage.GM_PlayerDataList();
			ProtoReader.NoteObject(gm_PlayerDataList5, reader);
			message = gm_PlayerDataList5;
		}
		return message;
	}

	/// <summary>
	/// playerid and count come first, then each friend as its own length-delimited field 3 with
	/// header 26. A null or empty friends list writes no field 3.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerFriendPack message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerFriendPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerFriendPack), message.GetType());
		}
		int playerid = message.playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(playerid, writer);
		int count = message.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		if (message.friends != null)
		{
			List<PBMessage.GM_Friend> friends = message.friends;
			foreach (PBMessage.GM_Friend gm_Friend in friends)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gm_Friend, writer);
				PBMessageSerializer.Write(gm_Friend, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fields 1 and 2 are scalars where the last value wins. Field 3 repeats, one GM_Friend per
	/// record.
	/// </summary>
	private static PBMessage.GM_PlayerFriendPack Read(PBMessage.GM_PlayerFriendPack message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (message == null)
						{
							PBMessage.GM_PlayerFriendPack gm_PlayerFriendPack = new PBMessage.GM_PlayerFriendPack();
							ProtoReader.NoteObject(gm_PlayerFriendPack, reader);
							message = gm_PlayerFriendPack;
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							PBMessage.GM_PlayerFriendPack gm_PlayerFriendPack2 = new PBMessage.GM_PlayerFriendPack();
							ProtoReader.NoteObject(gm_PlayerFriendPack2, reader);
							message = gm_PlayerFriendPack2;
						}
						List<PBMessage.GM_Friend> list = message.friends ?? new List<PBMessage.GM_Friend>();
						// Consecutive field-3 headers are consumed inside this branch, so a run of
						// N friends takes one pass of the outer loop instead of N.
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<PBMessage.GM_Friend> list2 = list;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Each friend starts from null, so every record becomes its own
							// GM_Friend instance in the list.
							PBMessage.GM_Friend item = PBMessageSerializer.Read((PBMessage.GM_Friend)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list2.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerFriendPack gm_PlayerFriendPack3 = new PBMessage.GM_PlayerFriendPack();
						ProtoReader.NoteObject(gm_PlayerFriendPack3, reader);
						message = gm_PlayerFriendPack3;
					}
					int count = reader.ReadInt32();
					message.count = count;
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerFriendPack gm_PlayerFriendPack4 = new PBMessage.GM_PlayerFriendPack();
					ProtoReader.NoteObject(gm_PlayerFriendPack4, reader);
					message = gm_PlayerFriendPack4;
				}
				int playerid = reader.ReadInt32();
				message.playerid = playerid;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerFriendPack gm_PlayerFriendPack5 = new PBMessage.GM_PlayerFriendPack();
			ProtoReader.NoteObject(gm_PlayerFriendPack5, reader);
			message = gm_PlayerFriendPack5;
		}
		return message;
	}

	/// <summary>
	/// m_RoleName is the only field that can be left out, and only when it is null. m_RoleId, m_VIP
	/// and m_Side are written even when zero.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerIntoCampWar_GM message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerIntoCampWar_GM))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerIntoCampWar_GM), message.GetType());
		}
		int m_RoleId = message.m_RoleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_RoleId, writer);
		if (message.m_RoleName != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(message.m_RoleName, writer);
		}
		int m_VIP = message.m_VIP;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_VIP, writer);
		int m_Side = message.m_Side;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Side, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Numbers 1, 3 and 4 are int32 varints for m_RoleId, m_VIP and m_Side; number 2 is the
	/// length-prefixed m_RoleName. Anything else goes to extension data.
	/// </summary>
	private static PBMessage.GM_PlayerIntoCampWar_GM Read(PBMessage.GM_PlayerIntoCampWar_GM message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (message == null)
							{
								PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM = new PBMessage.GM_PlayerIntoCampWar_GM();
								ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM, reader);
								message = gm_PlayerIntoCampWar_GM;
							}
							reader.AppendExtensionData(message);
						}
						else
						{
							if (message == null)
							{
								PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM2 = new PBMessage.GM_PlayerIntoCampWar_GM();
								ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM2, reader);
								message = gm_PlayerIntoCampWar_GM2;
							}
							int m_Side = reader.ReadInt32();
							message.m_Side = m_Side;
						}
					}
					else
					{
						if (message == null)
						{
							PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM3 = new PBMessage.GM_PlayerIntoCampWar_GM();
							ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM3, reader);
							message = gm_PlayerIntoCampWar_GM3;
						}
						int m_VIP = reader.ReadInt32();
						message.m_VIP = m_VIP;
					}
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM4 = new PBMessage.GM_PlayerIntoCampWar_GM();
						ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM4, reader);
						message = gm_PlayerIntoCampWar_GM4;
					}
					// When ReadString returns null, the current m_RoleName stays in place.
					string m_RoleName = reader.ReadString();
					if (m_RoleName != null)
					{
						message.m_RoleName = m_RoleName;
					}
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM5 = new PBMessage.GM_PlayerIntoCampWar_GM();
					ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM5, reader);
					message = gm_PlayerIntoCampWar_GM5;
				}
				int m_RoleId = reader.ReadInt32();
				message.m_RoleId = m_RoleId;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerIntoCampWar_GM gm_PlayerIntoCampWar_GM6 = new PBMessage.GM_PlayerIntoCampWar_GM();
			ProtoReader.NoteObject(gm_PlayerIntoCampWar_GM6, reader);
			message = gm_PlayerIntoCampWar_GM6;
		}
		return message;
	}

	/// <summary>
	/// roleId is written first, then each mail as a separate field-2 sub-message. A null list and
	/// an empty list both write no field 2, so they look the same on the wire.
	/// </summary>
	private static void Write(PBMessage.GM_PlayerMailPack message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_PlayerMailPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerMailPack), message.GetType());
		}
		int roleId = message.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		if (message.mails != null)
		{
			List<PBMessage.GM_Mail> mails = message.mails;
			foreach (PBMessage.GM_Mail gm_Mail in mails)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gm_Mail, writer);
				PBMessageSerializer.Write(gm_Mail, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 sets roleId; each run of field-2 headers adds GM_Mail elements through the loop
	/// below.
	/// </summary>
	private static PBMessage.GM_PlayerMailPack Read(PBMessage.GM_PlayerMailPack message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						PBMessage.GM_PlayerMailPack gm_PlayerMailPack = new PBMessage.GM_PlayerMailPack();
						ProtoReader.NoteObject(gm_PlayerMailPack, reader);
						message = gm_PlayerMailPack;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_PlayerMailPack gm_PlayerMailPack2 = new PBMessage.GM_PlayerMailPack();
						ProtoReader.NoteObject(gm_PlayerMailPack2, reader);
						message = gm_PlayerMailPack2;
					}
					List<PBMessage.GM_Mail> list = message.mails ?? new List<PBMessage.GM_Mail>();
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<PBMessage.GM_Mail> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null builds a new GM_Mail for each record rather than reusing an
						// earlier one.
						PBMessage.GM_Mail item = PBMessageSerializer.Read((PBMessage.GM_Mail)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_PlayerMailPack gm_PlayerMailPack3 = new PBMessage.GM_PlayerMailPack();
					ProtoReader.NoteObject(gm_PlayerMailPack3, reader);
					message = gm_PlayerMailPack3;
				}
				int roleId = reader.ReadInt32();
				message.roleId = roleId;
			}
		}
		if (message == null)
		{
			PBMessage.GM_PlayerMailPack gm_PlayerMailPack4 = new PBMessage.GM_PlayerMailPack();
			ProtoReader.NoteObject(gm_PlayerMailPack4, reader);
			message = gm_PlayerMailPack4;
		}
		return message;
	}

	/// <summary>
	/// x and y use Fixed32, so each takes one header byte plus four little-endian bytes whatever
	/// its value. The headers are 13 for field 1 and 21 for field 2, so a position always takes ten
	/// bytes before any extension data.
	/// </summary>
	private static void Write(PBMessage.GM_Position2D message, ProtoWriter writer)
	{
		if (message.GetType() != typeof(PBMessage.GM_Position2D))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Position2D), message.GetType());
		}
		float x = message.x;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(x, writer);
		float y = message.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(y, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 fills x and field 2 fills y. ReadSingle turns the four bytes back into the same
	/// float, so a value such as 0.5 is restored exactly.
	/// </summary>
	private static PBMessage.GM_Position2D Read(PBMessage.GM_Position2D message, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (message == null)
					{
						PBMessage.GM_Position2D gm_Position2D = new PBMessage.GM_Position2D();
						ProtoReader.NoteObject(gm_Position2D, reader);
						message = gm_Position2D;
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						PBMessage.GM_Position2D gm_Position2D2 = new PBMessage.GM_Position2D();
						ProtoReader.NoteObject(gm_Position2D2, reader);
						message = gm_Position2D2;
					}
					float y = reader.ReadSingle();
					message.y = y;
				}
			}
			else
			{
				if (message == null)
				{
					PBMessage.GM_Position2D gm_Position2D3 = new PBMessage.GM_Position2D();
					ProtoReader.NoteObject(gm_Position2D3, reader);
					message = gm_Position2D3;
				}
				// A repeated field 1 overwrites x, so only the last coordinate on the wire is
				// kept.
				float x = reader.ReadSingle();
				message.x = x;
			}
		}
		// With no fields in the input, x and y keep the defaults of a newly constructed
		// GM_Position2D.
		if (message == null)
		{
			PBMessage.GM_Position2D gm_Position2D4 = new PBMessage.GM_Position2D();
			ProtoReader.NoteObject(gm_Position2D4, reader);
			message = gm_Position2D4;
		}
		return message;
	}
}
