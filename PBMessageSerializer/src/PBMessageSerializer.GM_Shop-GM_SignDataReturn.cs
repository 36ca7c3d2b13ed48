/*
 * Reads and writes protobuf messages for shop items, shop categories, score records and sign-in
 * data, using protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers until
 * the current message or sub-item ends, creates the target only when it first needs one, and
 * assigns each known field by number. Each Write checks the exact runtime type, then emits the
 * known fields in field-number order. Nested and repeated messages are framed with
 * StartSubItem/EndSubItem and passed to the overload for the element type, so the overloads call
 * one another recursively. Unknown fields are kept as extension data on read and appended after
 * the known fields on write.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Fills a GM_Shop from the reader, or builds a new one when value is null; field numbers 1 to
	/// 29 map to the shop item's members. Each case creates the instance lazily and registers it
	/// with NoteObject before assigning, so the reader tracks the same object the caller gets back.
	/// </summary>
	private static GM_Shop Read(GM_Shop value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or 0 at the end of the stream or of the
		// enclosing sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Each case ends with continue, so only unmatched field numbers fall through to the
			// extension-data handling after the switch.
			case 1:
			{
				if (value == null)
				{
					GM_Shop gM_Shop = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop, source);
					value = gM_Shop;
				}
				// If a field appears more than once, each read overwrites the previous value, so
				// the last occurrence wins.
				uint num3 = source.ReadUInt32();
				value.id = num3;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GM_Shop gM_Shop2 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop2, source);
					value = gM_Shop2;
				}
				uint num3 = source.ReadUInt32();
				value.itemtypeid = num3;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GM_Shop gM_Shop3 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop3, source);
					value = gM_Shop3;
				}
				int num2 = source.ReadInt32();
				value.proffessionid = num2;
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					GM_Shop gM_Shop4 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop4, source);
					value = gM_Shop4;
				}
				uint num3 = source.ReadUInt32();
				value.prise = num3;
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					GM_Shop gM_Shop5 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop5, source);
					value = gM_Shop5;
				}
				bool flag = source.ReadBoolean();
				value.ishot = flag;
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					GM_Shop gM_Shop6 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop6, source);
					value = gM_Shop6;
				}
				bool flag = source.ReadBoolean();
				value.isusescore = flag;
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					GM_Shop gM_Shop7 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop7, source);
					value = gM_Shop7;
				}
				uint num3 = source.ReadUInt32();
				value.hotprise = num3;
				continue;
			}
			case 8:
			{
				if (value == null)
				{
					GM_Shop gM_Shop8 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop8, source);
					value = gM_Shop8;
				}
				int num2 = source.ReadInt32();
				value.mount = num2;
				continue;
			}
			case 9:
			{
				if (value == null)
				{
					GM_Shop gM_Shop9 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop9, source);
					value = gM_Shop9;
				}
				uint num3 = source.ReadUInt32();
				value.buylimit = num3;
				continue;
			}
			case 10:
			{
				if (value == null)
				{
					GM_Shop gM_Shop10 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop10, source);
					value = gM_Shop10;
				}
				int num2 = source.ReadInt32();
				value.kindid = num2;
				continue;
			}
			case 11:
			{
				if (value == null)
				{
					GM_Shop gM_Shop11 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop11, source);
					value = gM_Shop11;
				}
				uint num3 = source.ReadUInt32();
				value.fatherID = num3;
				continue;
			}
			case 12:
			{
				if (value == null)
				{
					GM_Shop gM_Shop12 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop12, source);
					value = gM_Shop12;
				}
				int num2 = source.ReadInt32();
				value.deadtime = num2;
				continue;
			}
			case 13:
			{
				if (value == null)
				{
					GM_Shop gM_Shop13 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop13, source);
					value = gM_Shop13;
				}
				// A null from ReadString leaves the existing name as it was instead of clearing
				// it.
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.name = text2;
				}
				continue;
			}
			case 14:
			{
				if (value == null)
				{
					GM_Shop gM_Shop14 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop14, source);
					value = gM_Shop14;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.descripte = text2;
				}
				continue;
			}
			case 15:
			{
				if (value == null)
				{
					GM_Shop gM_Shop15 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop15, source);
					value = gM_Shop15;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.iconurl = text2;
				}
				continue;
			}
			case 16:
			{
				if (value == null)
				{
					GM_Shop gM_Shop16 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop16, source);
					value = gM_Shop16;
				}
				uint num3 = source.ReadUInt32();
				value.position = num3;
				continue;
			}
			case 17:
			{
				if (value == null)
				{
					GM_Shop gM_Shop17 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop17, source);
					value = gM_Shop17;
				}
				int num2 = source.ReadInt32();
				value.globalmount = num2;
				continue;
			}
			case 18:
			{
				if (value == null)
				{
					GM_Shop gM_Shop18 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop18, source);
					value = gM_Shop18;
				}
				bool flag = source.ReadBoolean();
				value.isreduce = flag;
				continue;
			}
			case 19:
			{
				if (value == null)
				{
					GM_Shop gM_Shop19 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop19, source);
					value = gM_Shop19;
				}
				// Elements are appended to the list the member already holds, so repeated
				// occurrences of field 19 and any items present before the call accumulate.
				List<GM_FashionPrise> list = value.fashion ?? new List<GM_FashionPrise>();
				// The field number is captured so TryReadFieldHeader consumes only an immediately
				// following header with the same number; any other header is left for the outer
				// loop.
				int fieldNumber4 = source.FieldNumber;
				do
				{
					List<GM_FashionPrise> list2 = list;
					// StartSubItem limits reading to this element's length-prefixed bytes, so the
					// nested Read sees field header 0 at the element's end.
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a fresh GM_FashionPrise for each
					// element.
					GM_FashionPrise value2 = PBMessageSerializer.Read((GM_FashionPrise)null, source);
					// EndSubItem must pair with the token from StartSubItem, or the outer read
					// position is not restored after the element.
					ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber4));
				continue;
			}
			case 20:
			{
				if (value == null)
				{
					GM_Shop gM_Shop20 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop20, source);
					value = gM_Shop20;
				}
				int num2 = source.ReadInt32();
				value.isdown = num2;
				continue;
			}
			case 21:
			{
				if (value == null)
				{
					GM_Shop gM_Shop21 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop21, source);
					value = gM_Shop21;
				}
				int num2 = source.ReadInt32();
				value.hotlimit = num2;
				continue;
			}
			case 22:
			{
				if (value == null)
				{
					GM_Shop gM_Shop22 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop22, source);
					value = gM_Shop22;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.cornericon = text2;
				}
				continue;
			}
			case 23:
			{
				if (value == null)
				{
					GM_Shop gM_Shop23 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop23, source);
					value = gM_Shop23;
				}
				uint num3 = source.ReadUInt32();
				value.scoreprise = num3;
				continue;
			}
			case 24:
			{
				if (value == null)
				{
					GM_Shop gM_Shop24 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop24, source);
					value = gM_Shop24;
				}
				// Field 24 is accepted both packed and unpacked, and values from both forms append
				// to the same list.
				List<int> list3 = value.suititems ?? new List<int>();
				// Wire type String means a packed block: one header followed by a length and
				// several varints. Otherwise each int arrives with its own field-24 header. For
				// example, the values 3 and 7 come either as one packed field or as two separate
				// fields.
				if (source.WireType == WireType.String)
				{
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					// HasSubValue stays true while bytes remain in the packed block, reading each
					// varint as Int32.
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list3.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token2, source);
				}
				else
				{
					// In the unpacked form the first value's header has already been read, so the
					// do-while reads that value before looking for more headers with the same
					// number.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list3.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				continue;
			}
			case 25:
			{
				if (value == null)
				{
					GM_Shop gM_Shop25 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop25, source);
					value = gM_Shop25;
				}
				int num2 = source.ReadInt32();
				value.type = num2;
				continue;
			}
			case 26:
			{
				if (value == null)
				{
					GM_Shop gM_Shop26 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop26, source);
					value = gM_Shop26;
				}
				int num2 = source.ReadInt32();
				value.isbinding = num2;
				continue;
			}
			case 27:
			{
				if (value == null)
				{
					GM_Shop gM_Shop27 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop27, source);
					value = gM_Shop27;
				}
				int num2 = source.ReadInt32();
				value.lefttime = num2;
				continue;
			}
			case 28:
			{
				if (value == null)
				{
					GM_Shop gM_Shop28 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop28, source);
					value = gM_Shop28;
				}
				int num2 = source.ReadInt32();
				value.roundtime = num2;
				continue;
			}
			case 29:
			{
				if (value == null)
				{
					GM_Shop gM_Shop29 = new GM_Shop();
					ProtoReader.NoteObject(gM_Shop29, source);
					value = gM_Shop29;
				}
				int num2 = source.ReadInt32();
				value.starttime = num2;
				continue;
			}
			}
			// Reached only for field numbers no case handled. AppendExtensionData keeps the raw
			// field on the object so it can be written out again.
			if (value == null)
			{
				GM_Shop gM_Shop30 = new GM_Shop();
				ProtoReader.NoteObject(gM_Shop30, source);
				value = gM_Shop30;
			}
			source.AppendExtensionData(value);
		}
		// An empty message with no fields still returns a new instance, never null.
		if (value == null)
		{
			GM_Shop gM_Shop31 = new GM_Shop();
			ProtoReader.NoteObject(gM_Shop31, source);
			value = gM_Shop31;
		}
		return value;
	}

	/// <summary>
	/// Writes a GM_ShopKindInfo. The exact-type check rejects subclasses, because this method
	/// writes only the four fields it knows.
	/// </summary>
	private static void Write(GM_ShopKindInfo value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_ShopKindInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ShopKindInfo), value.GetType());
		}
		// id, fatherID and count are written even when zero; only name is skipped, and only when
		// it is null.
		uint num = value.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num, dest);
		string text = value.name;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num2 = value.fatherID;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		uint num3 = value.count;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num3, dest);
		// Extension data captured by Read is written after the known fields, so unknown fields
		// survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_ShopKindInfo using the same lazy creation and field rules as the GM_Shop reader,
	/// with fields 1 to 4.
	/// </summary>
	private static GM_ShopKindInfo Read(GM_ShopKindInfo value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GM_ShopKindInfo gM_ShopKindInfo = new GM_ShopKindInfo();
					ProtoReader.NoteObject(gM_ShopKindInfo, source);
					value = gM_ShopKindInfo;
				}
				uint num2 = source.ReadUInt32();
				value.id = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GM_ShopKindInfo gM_ShopKindInfo2 = new GM_ShopKindInfo();
					ProtoReader.NoteObject(gM_ShopKindInfo2, source);
					value = gM_ShopKindInfo2;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.name = text2;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GM_ShopKindInfo gM_ShopKindInfo3 = new GM_ShopKindInfo();
					ProtoReader.NoteObject(gM_ShopKindInfo3, source);
					value = gM_ShopKindInfo3;
				}
				int num3 = source.ReadInt32();
				value.fatherID = num3;
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					GM_ShopKindInfo gM_ShopKindInfo4 = new GM_ShopKindInfo();
					ProtoReader.NoteObject(gM_ShopKindInfo4, source);
					value = gM_ShopKindInfo4;
				}
				uint num2 = source.ReadUInt32();
				value.count = num2;
				continue;
			}
			}
			if (value == null)
			{
				GM_ShopKindInfo gM_ShopKindInfo5 = new GM_ShopKindInfo();
				ProtoReader.NoteObject(gM_ShopKindInfo5, source);
				value = gM_ShopKindInfo5;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			GM_ShopKindInfo gM_ShopKindInfo6 = new GM_ShopKindInfo();
			ProtoReader.NoteObject(gM_ShopKindInfo6, source);
			value = gM_ShopKindInfo6;
		}
		return value;
	}

	/// <summary>
	/// Writes each shopKindinfo element as its own length-delimited field 1. A null list or an
	/// empty list writes no field 1 at all.
	/// </summary>
	private static void Write(GM_ShopKindReturn value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_ShopKindReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ShopKindReturn), value.GetType());
		}
		List<GM_ShopKindInfo> list = value.shopKindinfo;
		if (list != null)
		{
			List<GM_ShopKindInfo> list2 = list;
			foreach (GM_ShopKindInfo item in list2)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem reserves the length prefix and EndSubItem fills it in once the
				// nested Write has finished, so the order of these three calls must not change.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// Overload resolution on the element's static type picks the GM_ShopKindInfo
				// writer above.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_ShopKindReturn. It has only one known field, so a single if replaces the switch,
	/// and every other number goes to extension data.
	/// </summary>
	private static GM_ShopKindReturn Read(GM_ShopKindReturn value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					GM_ShopKindReturn gM_ShopKindReturn = new GM_ShopKindReturn();
					ProtoReader.NoteObject(gM_ShopKindReturn, source);
					value = gM_ShopKindReturn;
				}
				// As with the other list fields, items are appended to the list the member already
				// holds, so a reader given an existing object adds to its current entries.
				List<GM_ShopKindInfo> list = value.shopKindinfo ?? new List<GM_ShopKindInfo>();
				int fieldNumber3 = source.FieldNumber;
				do
				{
					List<GM_ShopKindInfo> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element gets its own new GM_ShopKindInfo and is parsed within the
					// bounds set by StartSubItem.
					GM_ShopKindInfo value2 = PBMessageSerializer.Read((GM_ShopKindInfo)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
				continue;
			}
			if (value == null)
			{
				GM_ShopKindReturn gM_ShopKindReturn2 = new GM_ShopKindReturn();
				ProtoReader.NoteObject(gM_ShopKindReturn2, source);
				value = gM_ShopKindReturn2;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			GM_ShopKindReturn gM_ShopKindReturn3 = new GM_ShopKindReturn();
			ProtoReader.NoteObject(gM_ShopKindReturn3, source);
			value = gM_ShopKindReturn3;
		}
		return value;
	}

	/// <summary>
	/// Writes a GM_ShopScoreRecord. scoreval is always written, objectid only when nonzero, and
	/// time only when not null.
	/// </summary>
	private static void Write(GM_ShopScoreRecord value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_ShopScoreRecord))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ShopScoreRecord), value.GetType());
		}
		uint num = value.scoreval;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num, dest);
		uint num2 = value.objectid;
		// When objectid is zero it is not written, so a reader leaves the member at the value a
		// new instance starts with.
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num2, dest);
		}
		string text = value.time;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_ShopScoreRecord with fields 1 to 3. A null time string leaves the existing value
	/// unchanged.
	/// </summary>
	private static GM_ShopScoreRecord Read(GM_ShopScoreRecord value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GM_ShopScoreRecord gM_ShopScoreRecord = new GM_ShopScoreRecord();
					ProtoReader.NoteObject(gM_ShopScoreRecord, source);
					value = gM_ShopScoreRecord;
				}
				uint num2 = source.ReadUInt32();
				value.scoreval = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GM_ShopScoreRecord gM_ShopScoreRecord2 = new GM_ShopScoreRecord();
					ProtoReader.NoteObject(gM_ShopScoreRecord2, source);
					value = gM_ShopScoreRecord2;
				}
				uint num2 = source.ReadUInt32();
				value.objectid = num2;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GM_ShopScoreRecord gM_ShopScoreRecord3 = new GM_ShopScoreRecord();
					ProtoReader.NoteObject(gM_ShopScoreRecord3, source);
					value = gM_ShopScoreRecord3;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.time = text2;
				}
				continue;
			}
			}
			if (value == null)
			{
				GM_ShopScoreRecord gM_ShopScoreRecord4 = new GM_ShopScoreRecord();
				ProtoReader.NoteObject(gM_ShopScoreRecord4, source);
				value = gM_ShopScoreRecord4;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			GM_ShopScoreRecord gM_ShopScoreRecord5 = new GM_ShopScoreRecord();
			ProtoReader.NoteObject(gM_ShopScoreRecord5, source);
			value = gM_ShopScoreRecord5;
		}
		return value;
	}

	/// <summary>
	/// Writes the record list as repeated field 1 sub-messages, then count as field 2. Count is
	/// written even when zero and is never derived from the list length here.
	/// </summary>
	private static void Write(GM_ShopScoreRecords value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_ShopScoreRecords))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ShopScoreRecords), value.GetType());
		}
		List<GM_ShopScoreRecord> list = value.shoprecoreds;
		if (list != null)
		{
			List<GM_ShopScoreRecord> list2 = list;
			foreach (GM_ShopScoreRecord item in list2)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		uint num = value.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_ShopScoreRecords. The records and count are read independently, so count need not
	/// match the number of records appended.
	/// </summary>
	private static GM_ShopScoreRecords Read(GM_ShopScoreRecords value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GM_ShopScoreRecords gM_ShopScoreRecords = new GM_ShopScoreRecords();
					ProtoReader.NoteObject(gM_ShopScoreRecords, source);
					value = gM_ShopScoreRecords;
				}
				// Records are appended to the list the member already holds, one new
				// GM_ShopScoreRecord for each length-delimited element.
				List<GM_ShopScoreRecord> list = value.shoprecoreds ?? new List<GM_ShopScoreRecord>();
				int fieldNumber3 = source.FieldNumber;
				do
				{
					List<GM_ShopScoreRecord> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					GM_ShopScoreRecord value2 = PBMessageSerializer.Read((GM_ShopScoreRecord)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GM_ShopScoreRecords gM_ShopScoreRecords2 = new GM_ShopScoreRecords();
					ProtoReader.NoteObject(gM_ShopScoreRecords2, source);
					value = gM_ShopScoreRecords2;
				}
				uint num2 = source.ReadUInt32();
				value.count = num2;
				continue;
			}
			}
			if (value == null)
			{
				GM_ShopScoreRecords gM_ShopScoreRecords3 = new GM_ShopScoreRecords();
				ProtoReader.NoteObject(gM_ShopScoreRecords3, source);
				value = gM_ShopScoreRecords3;
			}
			source.AppendExtensionData(value);
		}
		if (value == null)
		{
			GM_ShopScoreRecords gM_ShopScoreRecords4 = new GM_ShopScoreRecords();
			ProtoReader.NoteObject(gM_ShopScoreRecords4, source);
			value = gM_ShopScoreRecords4;
		}
		return value;
	}

	/// <summary>
	/// Writes the single type field as field 1, including a value of zero, then any extension data.
	/// </summary>
	private static void Write(GM_ShopScoreRecordType value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_ShopScoreRecordType))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ShopScoreRecordType), value.GetType());
		}
		uint num = value.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_ShopScoreRecordType. Because the if/else covers both branches, the loop body
	/// needs no continue.
	/// </summary>
	private static GM_ShopScoreRecordType Read(GM_ShopScoreRecordType value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					GM_ShopScoreRecordType gM_ShopScoreRecordType = new GM_ShopScoreRecordType();
					ProtoReader.NoteObject(gM_ShopScoreRecordType, source);
					value = gM_ShopScoreRecordType;
				}
				uint num2 = source.ReadUInt32();
				value.type = num2;
			}
			else
			{
				if (value == null)
				{
					GM_ShopScoreRecordType gM_ShopScoreRecordType2 = new GM_ShopScoreRecordType();
					ProtoReader.NoteObject(gM_ShopScoreRecordType2, source);
					value = gM_ShopScoreRecordType2;
				}
				source.AppendExtensionData(value);
			}
		}
		if (value == null)
		{
			GM_ShopScoreRecordType gM_ShopScoreRecordType3 = new GM_ShopScoreRecordType();
			ProtoReader.NoteObject(gM_ShopScoreRecordType3, source);
			value = gM_ShopScoreRecordType3;
		}
		return value;
	}

	/// <summary>
	/// Writes a GM_SignDataReturn. m_roleid is always written, fields 2 to 4 only when nonzero, and
	/// m_objInfo as repeated field 5 sub-messages.
	/// </summary>
	private static void Write(GM_SignDataReturn value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_SignDataReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_SignDataReturn), value.GetType());
		}
		// With all numbers zero and no objects, the output is only field 1: header byte 0x08
		// followed by 0x00. A negative int32 written as a plain varint takes ten bytes.
		int num = value.m_roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = value.m_currentsign;
		// Skipping zeros means a reader cannot tell an explicit zero from an absent field; both
		// leave the member at its initial value.
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = value.m_signstate;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		int num4 = value.m_month;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}
		List<GM_SignObject> list = value.m_objInfo;
		if (list != null)
		{
			List<GM_SignObject> list2 = list;
			foreach (GM_SignObject item in list2)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// Dispatches to the GM_SignObject overload for each element, inside this element's
				// sub-item frame.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Reads a GM_SignDataReturn with fields 1 to 5, using the same lazy creation, last-value-wins
	/// and extension-data rules as the other readers.
	/// </summary>
	private static GM_SignDataReturn Read(GM_SignDataReturn value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GM_SignDataReturn gM_SignDataReturn = new GM_SignDataReturn();
					ProtoReader.NoteObject(gM_SignDataReturn, source);
					value = gM_SignDataReturn;
				}
				int num2 = source.ReadInt32();
				value.m_roleid = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GM_SignDataReturn gM_SignDataReturn2 = new GM_SignDataReturn();
					ProtoReader.NoteObject(gM_SignDataReturn2, source);
					value = gM_SignDataReturn2;
				}
				int num2 = source.ReadInt32();
				value.m_currentsign = num2;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GM_SignDataReturn gM_SignDataReturn3 = new GM_SignDataReturn();
					ProtoReader.NoteObject(gM_SignDataReturn3, source);
					value = gM_SignDataReturn3;
				}
				int num2 = source.ReadInt32();
				value.m_signstate = num2;
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					GM_SignDataReturn gM_SignDataReturn4 = new GM_SignDataReturn();
					ProtoReader.NoteObject(gM_SignDataReturn4, source);
					value = gM_SignDataReturn4;
				}
				int num2 = source.ReadInt32();
				value.m_month = num2;
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					GM_SignDataReturn gM_SignDataReturn5 = new GM_SignDataReturn();
					ProtoReader.NoteObject(gM_SignDataReturn5, source);
					value = gM_SignDataReturn5;
				}
				// Sign objects are appended to the list the member already holds, and consecutive
				// field-5 headers are consumed in one pass by the do-while.
				List<GM_SignObject> list = value.m_objInfo ?? new List<GM_SignObject>();
				int fieldNumber3 = source.FieldNumber;
				do
				{
					List<GM_SignObject> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element is read into a new GM_SignObject, bounded by the surrounding
					// StartSubItem and EndSubItem.
					GM_SignObject value2 = PBMessageSerializer.Read((GM_SignObject)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(value2);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
				continue;
			}
			}
			if (value == null)
			{
				GM_SignDataReturn gM_SignDataReturn6 = new GM_SignDataReturn();
				ProtoReader.NoteObject(gM_SignDataReturn6, source);
				value = gM_SignDataReturn6;
			}
			source.AppendExtensionData(value);
		}
		// An input with no fields for this message still produces a new GM_SignDataReturn with
		// default members.
		if (value == null)
		{
			GM_SignDataReturn gM_SignDataReturn7 = new GM_SignDataReturn();
			ProtoReader.NoteObject(gM_SignDataReturn7, source);
			value = gM_SignDataReturn7;
		}
		return value;
	}
}
