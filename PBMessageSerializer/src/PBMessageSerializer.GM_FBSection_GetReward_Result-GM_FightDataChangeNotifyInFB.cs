/*
 * Converts several game message types to and from the protocol buffer wire format by hand, with a
 * Write and a Read overload for each type inside a partial TypeModel subclass. Each Write checks
 * the exact runtime type, then emits every scalar field and each list element in ascending
 * field-number order. Child messages are nested as length-prefixed sub-items, written by the Write
 * overload for the element type, and any stored extension data is appended last. Each Read loops
 * over field headers until the reader returns zero, creates its target lazily on the first header,
 * and hands each nested entry to the element type's Read between StartSubItem and EndSubItem.
 * Field numbers that no Read switch lists are kept as extension data, so a later Write can emit
 * them again.
 */
using System;
using PBMessage;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Fills obj, or a new instance when obj is null, from the current message; fields 1 to 4 are
	/// all varint Int32 values. The closing null check means a message with no fields still returns
	/// an empty instance, so the result is never null.
	/// </summary>
	private static GM_FBSection_GetReward_Result Read(GM_FBSection_GetReward_Result obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields the next field number, and 0 at the end of the message or
		// sub-item, which ends the loop. A field that appears twice on the wire simply overwrites
		// the earlier value.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
					// NoteObject registers the new instance with the reader for its
					// object-reference tracking before any field value is read into it.
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// ReadInt32 decodes the varint that follows the header; result, copyID, dif and
				// chapter are all read this way.
				int value = reader.ReadInt32();
				obj.result = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.copyID = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.dif = value;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.chapter = value;
				break;
			}
			// Unlisted field numbers, such as 5 here, are not dropped: AppendExtensionData copies
			// the raw field into obj's extension storage.
			default:
				if (obj == null)
				{
					GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Reached only when the message had no fields at all, for example a zero-length sub-item,
		// so callers get a default instance rather than null.
		if (obj == null)
		{
			GM_FBSection_GetReward_Result created = new GM_FBSection_GetReward_Result();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Emits copyID (1), starNum (2), each entry of info (3) and canEnter (5), in that order.
	/// Scalars are written unconditionally, so a zero still costs two bytes; for example, starNum 0
	/// becomes 0x10 0x00.
	/// </summary>
	private static void Write(GM_FBSection_Info obj, global::ProtoBuf.ProtoWriter writer)
	{
		// This is an exact type match, not an is-check: an instance of a derived type goes to
		// ThrowUnexpectedSubtype instead of being written as the base type.
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FBSection_Info)))
		{
			int copyID = obj.copyID;
			// Variant means varint encoding: a small positive value like 3 takes one byte, while a
			// negative Int32 is sign-extended and takes ten.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(copyID, writer);
			int starNum = obj.starNum;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(starNum, writer);
			System.Collections.Generic.List<GM_FBSection_Difficulty> list = obj.info;
			// A null list and an empty list both produce no field 3 at all, so a reader cannot
			// tell them apart.
			if (list != null)
			{
				// The list is walked with its struct enumerator, so it must not be changed while
				// it is being written, or MoveNext throws.
				global::System.Collections.Generic.List<GM_FBSection_Difficulty>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_FBSection_Difficulty current = enumerator.Current;
					// Each element gets its own header, because repeated messages are not packed;
					// the tag byte here is (3 << 3) | 2 = 0x1A.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					// StartSubItem reserves room for the length prefix, and EndSubItem fills it in
					// once the nested Write has finished, so the two calls must stay paired around
					// the nested write.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// No field 4 is written here. A field 4 captured by Read is kept as extension data and
			// re-emitted by AppendExtensionData below, after field 5.
			int canEnter = obj.canEnter;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(canEnter, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FBSection_Info), obj.GetType());
		}
	}

	/// <summary>
	/// Mirrors the Write above for fields 1, 2, 3 and 5; field 3 entries are decoded one
	/// sub-message at a time by the GM_FBSection_Difficulty Read overload.
	/// </summary>
	private static GM_FBSection_Info Read(GM_FBSection_Info obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBSection_Info created = new GM_FBSection_Info();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.copyID = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FBSection_Info created = new GM_FBSection_Info();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.starNum = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					GM_FBSection_Info created = new GM_FBSection_Info();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_FBSection_Difficulty> list = obj.info;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_FBSection_Difficulty>();
				}
				// Remembers the current field number, so the loop can keep taking consecutive
				// entries of the same field without going back through the switch.
				int fieldNumber = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the same field
				// number and otherwise leaves it for ReadFieldHeader. Entries numbered 3, 3, 5
				// therefore run this loop twice and then fall to case 5.
				do
				{
					System.Collections.Generic.List<GM_FBSection_Difficulty> target = list;
					// StartSubItem reads the length prefix and limits the reader to that entry, so
					// the nested Read's header loop stops at the entry's end rather than the
					// parent's.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a fresh element for each entry
					// instead of merging into an existing one.
					GM_FBSection_Difficulty item = Read((GM_FBSection_Difficulty)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					GM_FBSection_Info created = new GM_FBSection_Info();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.canEnter = value;
				break;
			}
			// Field 4 and any other unlisted number land here and are preserved as extension data.
			default:
				if (obj == null)
				{
					GM_FBSection_Info created = new GM_FBSection_Info();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FBSection_Info created = new GM_FBSection_Info();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes starNum (1) and curChapter (2), then one length-delimited field 3 per section, each
	/// encoded by the GM_FBSection_Info Write above. With two sections, the output holds two
	/// separate 0x1A-tagged entries.
	/// </summary>
	private static void Write(GM_FBSection_OpenResult obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FBSection_OpenResult)))
		{
			int starNum = obj.starNum;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(starNum, writer);
			int curChapter = obj.curChapter;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(curChapter, writer);
			System.Collections.Generic.List<GM_FBSection_Info> list = obj.sectionInfo;
			if (list != null)
			{
				global::System.Collections.Generic.List<GM_FBSection_Info>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_FBSection_Info current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Unknown fields captured by Read go last, after the known fields, whatever their
			// numbers.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FBSection_OpenResult), obj.GetType());
		}
	}

	/// <summary>
	/// Each field 3 entry is built by the GM_FBSection_Info Read above, which reads its own nested
	/// difficulty entries, so one call can walk three levels of messages.
	/// </summary>
	private static GM_FBSection_OpenResult Read(GM_FBSection_OpenResult obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBSection_OpenResult created = new GM_FBSection_OpenResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.starNum = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FBSection_OpenResult created = new GM_FBSection_OpenResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.curChapter = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					GM_FBSection_OpenResult created = new GM_FBSection_OpenResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_FBSection_Info> list = obj.sectionInfo;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_FBSection_Info>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<GM_FBSection_Info> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					GM_FBSection_Info item = Read((GM_FBSection_Info)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (obj == null)
				{
					GM_FBSection_OpenResult created = new GM_FBSection_OpenResult();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FBSection_OpenResult created = new GM_FBSection_OpenResult();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Two varint fields, fbtypeid (1) and hardlevel (2); for example, fbtypeid 7 and hardlevel 1
	/// give the bytes 0x08 0x07 0x10 0x01 before any extension data.
	/// </summary>
	private static void Write(GM_FBUnlock obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FBUnlock)))
		{
			int fbtypeid = obj.fbtypeid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(fbtypeid, writer);
			int hardlevel = obj.hardlevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(hardlevel, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FBUnlock), obj.GetType());
		}
	}

	/// <summary>
	/// A caller that passes an existing obj keeps any field the message leaves out, because only
	/// the fields present on the wire are assigned.
	/// </summary>
	private static GM_FBUnlock Read(GM_FBUnlock obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBUnlock created = new GM_FBUnlock();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.fbtypeid = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FBUnlock created = new GM_FBUnlock();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.hardlevel = value;
				break;
			}
			default:
				if (obj == null)
				{
					GM_FBUnlock created = new GM_FBUnlock();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FBUnlock created = new GM_FBUnlock();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Two lists of the same element type sit at fields 1 and 3, around the unsigned unlocksum at
	/// field 2. The receiving side tells them apart only by field number, so swapping the numbers
	/// would swap the lists.
	/// </summary>
	private static void Write(GM_FBUnlockReturn obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FBUnlockReturn)))
		{
			System.Collections.Generic.List<GM_UnlockState> list = obj.unlockstate;
			if (list != null)
			{
				global::System.Collections.Generic.List<GM_UnlockState>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_UnlockState current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// WriteUInt32 does not sign-extend, so any unsigned value fits in at most five varint
			// bytes.
			uint unlocksum = obj.unlocksum;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(unlocksum, writer);
			System.Collections.Generic.List<GM_UnlockState> lastList = obj.laststate;
			if (lastList != null)
			{
				global::System.Collections.Generic.List<GM_UnlockState>.Enumerator enumerator = lastList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_UnlockState current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FBUnlockReturn), obj.GetType());
		}
	}

	/// <summary>
	/// Both list cases follow the same pattern, but each batch covers only consecutive entries of
	/// one number; interleaved input such as 1, 3, 1 enters case 1 twice.
	/// </summary>
	private static GM_FBUnlockReturn Read(GM_FBUnlockReturn obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBUnlockReturn created = new GM_FBUnlockReturn();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_UnlockState> list = obj.unlockstate;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_UnlockState>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<GM_UnlockState> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					GM_UnlockState item = Read((GM_UnlockState)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FBUnlockReturn created = new GM_FBUnlockReturn();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Read as UInt32 to match the writer; reading this field as Int32 would turn
				// values above 2147483647 negative.
				uint value = reader.ReadUInt32();
				obj.unlocksum = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					GM_FBUnlockReturn created = new GM_FBUnlockReturn();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_UnlockState> list = obj.laststate;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_UnlockState>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<GM_UnlockState> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					GM_UnlockState item = Read((GM_UnlockState)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (obj == null)
				{
					GM_FBUnlockReturn created = new GM_FBUnlockReturn();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FBUnlockReturn created = new GM_FBUnlockReturn();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Only field 1, waitTime, as a varint; a value of 0 is still written, as 0x08 0x00.
	/// </summary>
	private static void Write(GM_FBWaitRequest obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FBWaitRequest)))
		{
			int waitTime = obj.waitTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(waitTime, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FBWaitRequest), obj.GetType());
		}
	}

	/// <summary>
	/// A message that holds only unknown fields still yields an instance, carrying those fields as
	/// extension data.
	/// </summary>
	private static GM_FBWaitRequest Read(GM_FBWaitRequest obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FBWaitRequest created = new GM_FBWaitRequest();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.waitTime = value;
				break;
			}
			default:
				if (obj == null)
				{
					GM_FBWaitRequest created = new GM_FBWaitRequest();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FBWaitRequest created = new GM_FBWaitRequest();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Element type for both change-notification lists below: property (1) and changevalue (2),
	/// both Int32, so a negative change value takes ten bytes on the wire.
	/// </summary>
	private static void Write(GM_FightDataChangeItem obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FightDataChangeItem)))
		{
			int property = obj.property;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(property, writer);
			int changevalue = obj.changevalue;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(changevalue, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FightDataChangeItem), obj.GetType());
		}
	}

	/// <summary>
	/// Called with obj null once per list entry by the notification Reads below, so each item
	/// starts as a new instance.
	/// </summary>
	private static GM_FightDataChangeItem Read(GM_FightDataChangeItem obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FightDataChangeItem created = new GM_FightDataChangeItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.property = value;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FightDataChangeItem created = new GM_FightDataChangeItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.changevalue = value;
				break;
			}
			default:
				if (obj == null)
				{
					GM_FightDataChangeItem created = new GM_FightDataChangeItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FightDataChangeItem created = new GM_FightDataChangeItem();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Holds only a list of change items at field 1, each in its own length-prefixed sub-item. A
	/// null or empty list leaves only extension data, which may be nothing.
	/// </summary>
	private static void Write(GM_FightDataChangeNotify obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FightDataChangeNotify)))
		{
			System.Collections.Generic.List<GM_FightDataChangeItem> list = obj.changeitems;
			if (list != null)
			{
				global::System.Collections.Generic.List<GM_FightDataChangeItem>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_FightDataChangeItem current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FightDataChangeNotify), obj.GetType());
		}
	}

	/// <summary>
	/// An entirely empty message still returns a new instance through the final null check.
	/// </summary>
	private static GM_FightDataChangeNotify Read(GM_FightDataChangeNotify obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FightDataChangeNotify created = new GM_FightDataChangeNotify();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_FightDataChangeItem> list = obj.changeitems;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_FightDataChangeItem>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<GM_FightDataChangeItem> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					GM_FightDataChangeItem item = Read((GM_FightDataChangeItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (obj == null)
				{
					GM_FightDataChangeNotify created = new GM_FightDataChangeNotify();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FightDataChangeNotify created = new GM_FightDataChangeNotify();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Uses the same change list at field 1 as GM_FightDataChangeNotify, followed by roleID (2) and
	/// roleType (3) as unsigned varints. Because field 1 has the same layout, a
	/// GM_FightDataChangeNotify payload decodes here with only the change items set by this Read.
	/// </summary>
	private static void Write(GM_FightDataChangeNotifyInFB obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(GM_FightDataChangeNotifyInFB)))
		{
			System.Collections.Generic.List<GM_FightDataChangeItem> list = obj.changeitems;
			if (list != null)
			{
				global::System.Collections.Generic.List<GM_FightDataChangeItem>.Enumerator enumerator = list.GetEnumerator();
				while (enumerator.MoveNext())
				{
					GM_FightDataChangeItem current = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			uint roleID = obj.roleID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(roleID, writer);
			uint roleType = obj.roleType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(roleType, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_FightDataChangeNotifyInFB), obj.GetType());
		}
	}

	/// <summary>
	/// Decodes the item list and the two unsigned role fields; item entries reuse the
	/// GM_FightDataChangeItem Read, once per sub-item.
	/// </summary>
	private static GM_FightDataChangeNotifyInFB Read(GM_FightDataChangeNotifyInFB obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (obj == null)
				{
					GM_FightDataChangeNotifyInFB created = new GM_FightDataChangeNotifyInFB();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<GM_FightDataChangeItem> list = obj.changeitems;
				if (list == null)
				{
					list = new System.Collections.Generic.List<GM_FightDataChangeItem>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					System.Collections.Generic.List<GM_FightDataChangeItem> target = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					GM_FightDataChangeItem item = Read((GM_FightDataChangeItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					GM_FightDataChangeNotifyInFB created = new GM_FightDataChangeNotifyInFB();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// ReadUInt32 matches the WriteUInt32 in the Write above, so role values above the
				// Int32 range come back unchanged.
				uint value = reader.ReadUInt32();
				obj.roleID = value;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					GM_FightDataChangeNotifyInFB created = new GM_FightDataChangeNotifyInFB();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				uint value = reader.ReadUInt32();
				obj.roleType = value;
				break;
			}
			default:
				if (obj == null)
				{
					GM_FightDataChangeNotifyInFB created = new GM_FightDataChangeNotifyInFB();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			GM_FightDataChangeNotifyInFB created = new GM_FightDataChangeNotifyInFB();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
