/*
 * Protobuf-net serialization routines, written out by hand, for a group of messages inside a
 * partial TypeModel class. Each message has a Write/Read pair. Write rejects subclasses, emits
 * numbered fields with explicit wire types, and then appends any extension data. Read loops over
 * field headers and creates the object lazily on the first header, registering it with NoteObject.
 * Unknown field numbers go into extension data, so they survive a read/write round trip. The
 * GM_WonderfulReward pair recurses into the GM_WonderfulObj overloads, wrapping each element in a
 * sub-item token so that nested lengths are framed correctly.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Fields 1 and 2 are always written, even when zero. Fields 4 through 8 are written only when
	/// non-zero or non-empty, so a message with m_para1 = 0 carries no bytes at all for field 4. A
	/// reader then leaves that member untouched instead of setting it to 0.
	/// </summary>
	private static void Write(PBMessage.GM_WonderfulReward obj, ProtoWriter writer)
	{
		// The check uses exact type equality, not assignability. A derived instance throws because
		// this method knows only this type's field layout and would silently drop the subclass's
		// members.
		if (obj.GetType() != typeof(PBMessage.GM_WonderfulReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulReward), obj.GetType());
		}
		int m_state = obj.m_state;
		// WriteInt32 on a Variant encodes a negative value such as -1 as a ten-byte varint,
		// because the value is sign-extended to 64 bits. Small non-negative values take one byte.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_state, writer);
		int m_gear = obj.m_gear;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_gear, writer);
		List<PBMessage.GM_WonderfulObj> m_obj = obj.m_obj;
		// A null list and an empty list both produce no field 3 bytes, so a reader cannot tell the
		// two apart.
		if (m_obj != null)
		{
			foreach (PBMessage.GM_WonderfulObj current in m_obj)
			{
				// Each element gets its own header using the length-delimited (String) wire type.
				// The repeated field is therefore unpacked, and one element produces one header
				// plus one framed body.
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				// StartSubItem reserves room for the length prefix, and EndSubItem back-fills it
				// once the nested Write finishes. The two calls must bracket exactly one element's
				// body.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// A zero value is skipped entirely. On read it is indistinguishable from "not sent".
		int num = obj.m_para1;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = obj.m_para2;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		string m_WonderfulTime = obj.m_WonderfulTime;
		// Both null and the empty string are skipped, so a reader never receives an empty field 6
		// from this writer.
		if (m_WonderfulTime != null && !(m_WonderfulTime == ""))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(m_WonderfulTime, writer);
		}
		int m_downTime = obj.m_downTime;
		if (m_downTime != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_downTime, writer);
		}
		int m_giftbagId = obj.m_giftbagId;
		if (m_giftbagId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(m_giftbagId, writer);
		}
		// Extension data goes last, so unknown fields captured by Read are re-emitted after all
		// known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Read merges into obj when the caller passes an instance; otherwise it builds a new one. The
	/// loop ends when ReadFieldHeader returns 0, which marks the end of the message or of the
	/// enclosing sub-item.
	/// </summary>
	private static PBMessage.GM_WonderfulReward Read(PBMessage.GM_WonderfulReward obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created on the first field that arrives and registered with the
				// reader through NoteObject before any member is assigned. The same block repeats
				// in every case, because any field number may come first.
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// If field 1 appears more than once in the stream, each occurrence overwrites the
				// previous one, so the last value wins.
				int m_state = reader.ReadInt32();
				obj.m_state = m_state;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_gear = reader.ReadInt32();
				obj.m_gear = m_gear;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<PBMessage.GM_WonderfulObj> m_obj = obj.m_obj;
				if (m_obj == null)
				{
					m_obj = new List<PBMessage.GM_WonderfulObj>();
				}
				// The current field number is captured so that TryReadFieldHeader can consume
				// consecutive repeats of field 3 in a single pass. For example, with headers
				// 3,3,4,3, the first two elements are read together, field 4 is handled next, and
				// the final 3 re-enters this case.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBMessage.GM_WonderfulObj> list = m_obj;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a fresh GM_WonderfulObj for each
					// element, instead of merging into an existing one.
					PBMessage.GM_WonderfulObj item = Read((PBMessage.GM_WonderfulObj)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_para1 = reader.ReadInt32();
				obj.m_para1 = m_para1;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_para2 = reader.ReadInt32();
				obj.m_para2 = m_para2;
				continue;
			}
			case 6:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The member is assigned only when ReadString returns non-null, so a prior value
				// of m_WonderfulTime is kept otherwise.
				string text = reader.ReadString();
				if (text != null)
				{
					obj.m_WonderfulTime = text;
				}
				continue;
			}
			case 7:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_downTime = reader.ReadInt32();
				obj.m_downTime = m_downTime;
				continue;
			}
			case 8:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_giftbagId = reader.ReadInt32();
				obj.m_giftbagId = m_giftbagId;
				continue;
			}
			}
			// Known cases end with continue, so only field numbers outside 1 through 8 reach this
			// point. Their raw bytes are stored as extension data on the object.
			if (obj == null)
			{
				PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		// A message with no fields at all, such as a zero-length sub-item, still yields a newly
		// created instance. This method never returns null.
		if (obj == null)
		{
			PBMessage.GM_WonderfulReward created = new PBMessage.GM_WonderfulReward();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// All three fields are written unconditionally. A zero m_param still costs two bytes, one for
	/// the header and one for the value 0, so the reader always sees every field.
	/// </summary>
	private static void Write(PBMessage.GM_WonderfulStateNotify obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_WonderfulStateNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulStateNotify), obj.GetType());
		}
		int m_wonderfulId = obj.m_wonderfulId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_wonderfulId, writer);
		int m_param = obj.m_param;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_param, writer);
		int m_state = obj.m_state;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_state, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The switch uses break with a default branch instead of continue and a fall-out path, but the
	/// effect is the same: known fields are assigned, and every other number becomes extension
	/// data.
	/// </summary>
	private static PBMessage.GM_WonderfulStateNotify Read(PBMessage.GM_WonderfulStateNotify obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify created = new PBMessage.GM_WonderfulStateNotify();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_wonderfulId = reader.ReadInt32();
				obj.m_wonderfulId = m_wonderfulId;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify created = new PBMessage.GM_WonderfulStateNotify();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_param = reader.ReadInt32();
				obj.m_param = m_param;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify created = new PBMessage.GM_WonderfulStateNotify();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_state = reader.ReadInt32();
				obj.m_state = m_state;
				break;
			}
			default:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify created = new PBMessage.GM_WonderfulStateNotify();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBMessage.GM_WonderfulStateNotify created = new PBMessage.GM_WonderfulStateNotify();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Four int32 fields, numbered 1 to 4, are written unconditionally in numeric order. Extension
	/// data follows them.
	/// </summary>
	private static void Write(PBMessage.GM_WonderfulStateNotify2 obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_WonderfulStateNotify2))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WonderfulStateNotify2), obj.GetType());
		}
		int m_wonderfulId = obj.m_wonderfulId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_wonderfulId, writer);
		int m_projectid = obj.m_projectid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_projectid, writer);
		int m_gear = obj.m_gear;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_gear, writer);
		int m_state = obj.m_state;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_state, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The same lazy-creation pattern applies here. A repeated field number overwrites the earlier
	/// value, and unknown numbers are kept as extension data.
	/// </summary>
	private static PBMessage.GM_WonderfulStateNotify2 Read(PBMessage.GM_WonderfulStateNotify2 obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_wonderfulId = reader.ReadInt32();
				obj.m_wonderfulId = m_wonderfulId;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_projectid = reader.ReadInt32();
				obj.m_projectid = m_projectid;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_gear = reader.ReadInt32();
				obj.m_gear = m_gear;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_state = reader.ReadInt32();
				obj.m_state = m_state;
				break;
			}
			default:
			{
				if (obj == null)
				{
					PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			PBMessage.GM_WonderfulStateNotify2 created = new PBMessage.GM_WonderfulStateNotify2();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// The three integer fields are always written. The position floats use the Fixed32 wire type,
	/// which is always 4 bytes, and are skipped when they compare equal to 0f. Because -0f != 0f is
	/// false in C#, negative zero is skipped as well, while NaN compares unequal and is written.
	/// </summary>
	private static void Write(PBMessage.GM_XmlItemsDrop obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_XmlItemsDrop))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_XmlItemsDrop), obj.GetType());
		}
		int gmid = obj.gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(gmid, writer);
		int typeId = obj.typeId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(typeId, writer);
		int number = obj.number;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(number, writer);
		float posX = obj.posX;
		// A reader that gets no field 4 leaves posX untouched, so a zero coordinate is conveyed
		// only by its absence.
		if (posX != 0f)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(posX, writer);
		}
		float posY = obj.posY;
		if (posY != 0f)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(posY, writer);
		}
		float posZ = obj.posZ;
		if (posZ != 0f)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(posZ, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The two locals, num2 and num3, are reused across cases for int and float values
	/// respectively. Each case reads and assigns before it breaks, so no value carries over between
	/// cases.
	/// </summary>
	private static PBMessage.GM_XmlItemsDrop Read(PBMessage.GM_XmlItemsDrop obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			float num3;
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.gmid = num2;
				break;
			case 2:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.typeId = num2;
				break;
			case 3:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num2 = reader.ReadInt32();
				obj.number = num2;
				break;
			case 4:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// ReadSingle consumes the 4-byte little-endian Fixed32 payload that WriteSingle
				// produced.
				num3 = reader.ReadSingle();
				obj.posX = num3;
				break;
			case 5:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num3 = reader.ReadSingle();
				obj.posY = num3;
				break;
			case 6:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				num3 = reader.ReadSingle();
				obj.posZ = num3;
				break;
			default:
				if (obj == null)
				{
					PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			PBMessage.GM_XmlItemsDrop created = new PBMessage.GM_XmlItemsDrop();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// All five fields are always written. Field 4 is an int64 varint, so a large m_GMID can take
	/// up to ten bytes, while the int32 fields use WriteInt32.
	/// </summary>
	private static void Write(PBMessage.GMDelObjectResult obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMDelObjectResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMDelObjectResult), obj.GetType());
		}
		int m_PackID = obj.m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_PackID, writer);
		int m_Grid = obj.m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Grid, writer);
		int m_Count = obj.m_Count;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Count, writer);
		long m_GMID = obj.m_GMID;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(m_GMID, writer);
		int m_Result = obj.m_Result;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Result, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 4 is read with ReadInt64 to match the writer. The other fields are int32, and any
	/// number other than 1 through 5 drops out of the switch into extension data.
	/// </summary>
	private static PBMessage.GMDelObjectResult Read(PBMessage.GMDelObjectResult obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_PackID = reader.ReadInt32();
				obj.m_PackID = m_PackID;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_Grid = reader.ReadInt32();
				obj.m_Grid = m_Grid;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_Count = reader.ReadInt32();
				obj.m_Count = m_Count;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// This value must be read as 64-bit. Reading it as int32 would lose the upper bits
				// of identifiers above the int32 range.
				long num2 = reader.ReadInt64();
				obj.m_GMID = num2;
				continue;
			}
			case 5:
			{
				if (obj == null)
				{
					PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_Result = reader.ReadInt32();
				obj.m_Result = m_Result;
				continue;
			}
			}
			if (obj == null)
			{
				PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			PBMessage.GMDelObjectResult created = new PBMessage.GMDelObjectResult();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 are always written. The int64 gmid in field 4 is written only when it is
	/// non-zero, so a reader merging into an existing object keeps that object's gmid when the
	/// sender had 0.
	/// </summary>
	private static void Write(PBMessage.GMEquipInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipInfo), obj.GetType());
		}
		int num = obj.packid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.type;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		long num4 = obj.gmid;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(num4, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The fields map 1 to packid, 2 to grid, 3 to type and 4 to gmid. Anything else goes to
	/// extension data, and an empty stream still returns a new instance.
	/// </summary>
	private static PBMessage.GMEquipInfo Read(PBMessage.GMEquipInfo obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int packid = reader.ReadInt32();
				obj.packid = packid;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int grid = reader.ReadInt32();
				obj.grid = grid;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int type = reader.ReadInt32();
				obj.type = type;
				continue;
			}
			case 4:
			{
				if (obj == null)
				{
					PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// This is a 64-bit read that pairs with the conditional WriteInt64 in the writer.
				long num2 = reader.ReadInt64();
				obj.gmid = num2;
				continue;
			}
			}
			if (obj == null)
			{
				PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			PBMessage.GMEquipInfo created = new PBMessage.GMEquipInfo();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Pack id, grid and the 64-bit id are all written unconditionally as varints, followed by any
	/// stored extension data.
	/// </summary>
	private static void Write(PBMessage.GMEquipObject obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipObject))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipObject), obj.GetType());
		}
		int m_PackID = obj.m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_PackID, writer);
		int m_Grid = obj.m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Grid, writer);
		long m_GMID = obj.m_GMID;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(m_GMID, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields 1 and 2 are int32, and field 3 is int64. A field number outside 1 to 3 is preserved
	/// as extension data rather than rejected.
	/// </summary>
	private static PBMessage.GMEquipObject Read(PBMessage.GMEquipObject obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null)
				{
					PBMessage.GMEquipObject created = new PBMessage.GMEquipObject();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_PackID = reader.ReadInt32();
				obj.m_PackID = m_PackID;
				continue;
			}
			case 2:
			{
				if (obj == null)
				{
					PBMessage.GMEquipObject created = new PBMessage.GMEquipObject();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int m_Grid = reader.ReadInt32();
				obj.m_Grid = m_Grid;
				continue;
			}
			case 3:
			{
				if (obj == null)
				{
					PBMessage.GMEquipObject created = new PBMessage.GMEquipObject();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long num2 = reader.ReadInt64();
				obj.m_GMID = num2;
				continue;
			}
			}
			if (obj == null)
			{
				PBMessage.GMEquipObject created = new PBMessage.GMEquipObject();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			PBMessage.GMEquipObject created = new PBMessage.GMEquipObject();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Five fields are written unconditionally: two int32 positions, then two int64 identifiers in
	/// fields 3 and 4, then the int32 result in field 5.
	/// </summary>
	private static void Write(PBMessage.GMEquipObjectResult obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipObjectResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipObjectResult), obj.GetType());
		}
		int m_PackID = obj.m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_PackID, writer);
		int m_Grid = obj.m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Grid, writer);
		long m_GMID = obj.m_GMID;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(m_GMID, writer);
		// m_ExchGMID is written even when it is zero, so a reader always receives field 4 from
		// this writer.
		long m_ExchGMID = obj.m_ExchGMID;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(m_ExchGMID, writer);
		int m_Result = obj.m_Result;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Result, writer);
		// Any unknown fields previously captured on this object are appended after field 5, which
		// keeps them across a round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
