/*
 * Hand-written protobuf-net read and write routines for several GM_ message types, grouped as
 * overloads in one partial TypeModel class. Each Write method rejects any object whose runtime
 * type is not exactly the declared type. It then emits the known fields in ascending field-number
 * order, writing some fields unconditionally and skipping others when they are zero, null or
 * empty, and finishes by re-emitting any preserved extension data. Each Read method loops over
 * field headers and creates the target instance the first time it needs one, registering it with
 * the reader. It assigns known fields by number and stores unknown ones as extension data.
 * GM_GiftBag, GM_GiftBagInfo and GM_GiftBagObj nest through repeated length-prefixed sub-messages,
 * so their Write and Read overloads call each other inside StartSubItem/EndSubItem brackets.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Decodes a GM_GetPlayerID, merging into value when one is passed and building a new instance
	/// otherwise. Field 1 is the only known field and is read as a string into name; every other
	/// field number is kept as extension data rather than dropped.
	/// </summary>
	private static GM_GetPlayerID Read(GM_GetPlayerID value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or 0 at the end of the current message or
		// sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// The instance is created only when a field actually arrives. NoteObject registers
				// it with the reader right after construction, before any of its fields are read.
				if (value == null)
				{
					GM_GetPlayerID gM_GetPlayerID = (GM_GetPlayerID)(value = new GM_GetPlayerID());
					ProtoReader.NoteObject(gM_GetPlayerID, source);
				}
				// Keeps the unrecognised field's raw data on the object, so the matching
				// AppendExtensionData call in a Write method can emit it again.
				source.AppendExtensionData(value);
				continue;
			}
			if (value == null)
			{
				GM_GetPlayerID gM_GetPlayerID3 = (GM_GetPlayerID)(value = new GM_GetPlayerID());
				ProtoReader.NoteObject(gM_GetPlayerID3, source);
			}
			string text = source.ReadString();
			// A null result leaves any name already held by a merged instance untouched.
			if (text != null)
			{
				value.name = text;
			}
		}
		// An empty payload still yields a registered instance, so this method never returns null.
		if (value == null)
		{
			GM_GetPlayerID gM_GetPlayerID5 = (GM_GetPlayerID)(value = new GM_GetPlayerID());
			ProtoReader.NoteObject(gM_GetPlayerID5, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GetPrize. prizeResult is written only when non-null, while currentDegree and
	/// getNum are always written, even when zero. Example: prizeResult null, currentDegree 0,
	/// getNum 5 produces field 2 with value 0 followed by field 3 with value 5.
	/// </summary>
	private static void Write(GM_GetPrize obj, ProtoWriter dest)
	{
		// A derived type would carry members this routine does not know about, so an exact type
		// match is required and anything else throws.
		if (obj.GetType() != typeof(GM_GetPrize))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GetPrize), obj.GetType());
		}
		string text = obj.prizeResult;
		if (text != null)
		{
			// Strings use the length-prefixed String wire type; field 1 has no emptiness check, so
			// an empty string is still written.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		int num = obj.currentDegree;
		// No default check here, so a zero degree is written explicitly rather than omitted.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = obj.getNum;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		// Extension data captured when the object was read is appended after all known fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GetPrize. The nested inequality checks act as a switch on field numbers 1 to 3.
	/// Fields may arrive in any order, and if one repeats, the last value read wins.
	/// </summary>
	private static GM_GetPrize Read(GM_GetPrize value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (value == null)
						{
							GM_GetPrize gM_GetPrize = (GM_GetPrize)(value = new GM_GetPrize());
							ProtoReader.NoteObject(gM_GetPrize, source);
						}
						// Unknown field numbers, such as 4, land here and are preserved as
						// extension data.
						source.AppendExtensionData(value);
						continue;
					}
					if (value == null)
					{
						GM_GetPrize gM_GetPrize7 = (GM_GetPrize)(value = new GM_GetPrize());
						ProtoReader.NoteObject(gM_GetPrize7, source);
					}
					// Field 3 fills getNum as a signed 32-bit varint, the same encoding Write
					// uses.
					int num2 = source.ReadInt32();
					value.getNum = num2;
					continue;
				}
				if (value == null)
				{
					GM_GetPrize gM_GetPrize9 = (GM_GetPrize)(value = new GM_GetPrize());
					ProtoReader.NoteObject(gM_GetPrize9, source);
				}
				int num3 = source.ReadInt32();
				value.currentDegree = num3;
				continue;
			}
			if (value == null)
			{
				GM_GetPrize gM_GetPrize12 = (GM_GetPrize)(value = new GM_GetPrize());
				ProtoReader.NoteObject(gM_GetPrize12, source);
			}
			// Field 1 text replaces prizeResult only when the reader returns a non-null string.
			string text = source.ReadString();
			if (text != null)
			{
				value.prizeResult = text;
			}
		}
		// Guarantees a non-null result even when the message carried no fields.
		if (value == null)
		{
			GM_GetPrize gM_GetPrize16 = (GM_GetPrize)(value = new GM_GetPrize());
			ProtoReader.NoteObject(gM_GetPrize16, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GetReward_Result. result is always written, while leftTimes is omitted when it
	/// is 0, so a reader sees a missing field 2 rather than an explicit zero.
	/// </summary>
	private static void Write(GM_GetReward_Result obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GetReward_Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GetReward_Result), obj.GetType());
		}
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		uint leftTimes = obj.leftTimes;
		// Zero is treated as the default and not sent.
		if (leftTimes != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(leftTimes, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GetReward_Result: field 1 goes to result and field 2 to leftTimes; all other
	/// field numbers become extension data.
	/// </summary>
	private static GM_GetReward_Result Read(GM_GetReward_Result value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						GM_GetReward_Result gM_GetReward_Result = (GM_GetReward_Result)(value = new GM_GetReward_Result());
						ProtoReader.NoteObject(gM_GetReward_Result, source);
					}
					source.AppendExtensionData(value);
					continue;
				}
				if (value == null)
				{
					GM_GetReward_Result gM_GetReward_Result3 = (GM_GetReward_Result)(value = new GM_GetReward_Result());
					ProtoReader.NoteObject(gM_GetReward_Result3, source);
				}
				// leftTimes is read as unsigned, matching the WriteUInt32 used on the encoding
				// side.
				uint leftTimes = source.ReadUInt32();
				value.leftTimes = leftTimes;
				continue;
			}
			if (value == null)
			{
				GM_GetReward_Result gM_GetReward_Result5 = (GM_GetReward_Result)(value = new GM_GetReward_Result());
				ProtoReader.NoteObject(gM_GetReward_Result5, source);
			}
			int num2 = source.ReadInt32();
			value.result = num2;
		}
		if (value == null)
		{
			GM_GetReward_Result gM_GetReward_Result7 = (GM_GetReward_Result)(value = new GM_GetReward_Result());
			ProtoReader.NoteObject(gM_GetReward_Result7, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GetThings. result and curfloor are always written; objectgot, an unsigned
	/// value, is skipped when it is 0.
	/// </summary>
	private static void Write(GM_GetThings obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GetThings))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GetThings), obj.GetType());
		}
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		int curfloor = obj.curfloor;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(curfloor, dest);
		uint objectgot = obj.objectgot;
		// Only a non-zero objectgot produces field 3.
		if (objectgot != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(objectgot, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GetThings, mapping fields 1, 2 and 3 to result, curfloor and objectgot and
	/// preserving any other fields as extensions.
	/// </summary>
	private static GM_GetThings Read(GM_GetThings value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (value == null)
						{
							GM_GetThings gM_GetThings = (GM_GetThings)(value = new GM_GetThings());
							ProtoReader.NoteObject(gM_GetThings, source);
						}
						source.AppendExtensionData(value);
						continue;
					}
					if (value == null)
					{
						GM_GetThings gM_GetThings7 = (GM_GetThings)(value = new GM_GetThings());
						ProtoReader.NoteObject(gM_GetThings7, source);
					}
					uint objectgot = source.ReadUInt32();
					value.objectgot = objectgot;
					continue;
				}
				if (value == null)
				{
					GM_GetThings gM_GetThings9 = (GM_GetThings)(value = new GM_GetThings());
					ProtoReader.NoteObject(gM_GetThings9, source);
				}
				int num2 = source.ReadInt32();
				value.curfloor = num2;
				continue;
			}
			if (value == null)
			{
				GM_GetThings gM_GetThings12 = (GM_GetThings)(value = new GM_GetThings());
				ProtoReader.NoteObject(gM_GetThings12, source);
			}
			int num3 = source.ReadInt32();
			value.result = num3;
		}
		if (value == null)
		{
			GM_GetThings gM_GetThings15 = (GM_GetThings)(value = new GM_GetThings());
			ProtoReader.NoteObject(gM_GetThings15, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GetWeaponResult as a single always-present varint field 1 taken from m_result,
	/// followed by extension data.
	/// </summary>
	private static void Write(GM_GetWeaponResult obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GetWeaponResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GetWeaponResult), obj.GetType());
		}
		int num = obj.m_result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GetWeaponResult; only field 1 is known, and its value goes to m_result.
	/// </summary>
	private static GM_GetWeaponResult Read(GM_GetWeaponResult value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (value == null)
				{
					GM_GetWeaponResult gM_GetWeaponResult = (GM_GetWeaponResult)(value = new GM_GetWeaponResult());
					ProtoReader.NoteObject(gM_GetWeaponResult, source);
				}
				source.AppendExtensionData(value);
				continue;
			}
			if (value == null)
			{
				GM_GetWeaponResult gM_GetWeaponResult3 = (GM_GetWeaponResult)(value = new GM_GetWeaponResult());
				ProtoReader.NoteObject(gM_GetWeaponResult3, source);
			}
			int num2 = source.ReadInt32();
			value.m_result = num2;
		}
		if (value == null)
		{
			GM_GetWeaponResult gM_GetWeaponResult5 = (GM_GetWeaponResult)(value = new GM_GetWeaponResult());
			ProtoReader.NoteObject(gM_GetWeaponResult5, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GiftBag. playerid and activityid are always written; count, onlinetime and
	/// downtime are skipped when zero; the two strings are skipped when null or empty. Each
	/// baginfos element becomes its own field-8 sub-message. Example: count 0, activitytime empty
	/// and two baginfos produces fields 1, 2, 8 and 8.
	/// </summary>
	private static void Write(GM_GiftBag obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GiftBag))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GiftBag), obj.GetType());
		}
		int playerid = obj.playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(playerid, dest);
		int activityid = obj.activityid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(activityid, dest);
		int count = obj.count;
		if (count != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(count, dest);
		}
		string activitytime = obj.activitytime;
		// Both null and an empty string are skipped, so a reader cannot tell those two cases
		// apart.
		if (activitytime != null && activitytime != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(activitytime, dest);
		}
		string activitydescrible = obj.activitydescrible;
		if (activitydescrible != null && activitydescrible != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(activitydescrible, dest);
		}
		int onlinetime = obj.onlinetime;
		if (onlinetime != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(onlinetime, dest);
		}
		int downtime = obj.downtime;
		if (downtime != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(downtime, dest);
		}
		List<GM_GiftBagInfo> baginfos = obj.baginfos;
		// A null list writes nothing. An empty list also writes nothing, because the loop body
		// never runs.
		if (baginfos != null)
		{
			List<GM_GiftBagInfo> list = baginfos;
			// The repeated field is not packed, so each element gets its own header with the
			// String wire type.
			foreach (GM_GiftBagInfo item in list)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				// StartSubItem opens a length-prefixed region for the element, the GM_GiftBagInfo
				// overload of Write fills it, and EndSubItem closes it using the token.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GiftBag across eight known fields. Scalars and strings are assigned directly,
	/// and field 8 reads one or more GM_GiftBagInfo sub-messages.
	/// </summary>
	private static GM_GiftBag Read(GM_GiftBag value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (value == null)
											{
												GM_GiftBag gM_GiftBag = (GM_GiftBag)(value = new GM_GiftBag());
												ProtoReader.NoteObject(gM_GiftBag, source);
											}
											source.AppendExtensionData(value);
											continue;
										}
										if (value == null)
										{
											GM_GiftBag gM_GiftBag18 = (GM_GiftBag)(value = new GM_GiftBag());
											ProtoReader.NoteObject(gM_GiftBag18, source);
										}
										// Elements are added to the existing baginfos list when
										// the instance already has one; otherwise a new list
										// receives them.
										List<GM_GiftBagInfo> list = value.baginfos ?? new List<GM_GiftBagInfo>();
										// Records the current field number so the loop below can
										// keep consuming elements of this same repeated field.
										int fieldNumber = source.FieldNumber;
										do
										{
											List<GM_GiftBagInfo> obj = list;
											// StartSubItem restricts reading to the element's
											// length-prefixed bytes. Passing null makes the nested
											// Read create a fresh GM_GiftBagInfo, and EndSubItem
											// returns the reader to the enclosing message.
											SubItemToken token = ProtoReader.StartSubItem(source);
											GM_GiftBagInfo item = Read((GM_GiftBagInfo)null, source);
											ProtoReader.EndSubItem(token, source);
											obj.Add(item);
										}
										while (source.TryReadFieldHeader(fieldNumber));
										continue;
									}
									if (value == null)
									{
										GM_GiftBag gM_GiftBag16 = (GM_GiftBag)(value = new GM_GiftBag());
										ProtoReader.NoteObject(gM_GiftBag16, source);
									}
									int num2 = source.ReadInt32();
									value.downtime = num2;
									continue;
								}
								if (value == null)
								{
									GM_GiftBag gM_GiftBag14 = (GM_GiftBag)(value = new GM_GiftBag());
									ProtoReader.NoteObject(gM_GiftBag14, source);
								}
								int num3 = source.ReadInt32();
								value.onlinetime = num3;
								continue;
							}
							if (value == null)
							{
								GM_GiftBag gM_GiftBag12 = (GM_GiftBag)(value = new GM_GiftBag());
								ProtoReader.NoteObject(gM_GiftBag12, source);
							}
							// Field 5 holds activitydescrible, while field 4 below holds
							// activitytime; both accept only non-null strings.
							string text = source.ReadString();
							if (text != null)
							{
								value.activitydescrible = text;
							}
							continue;
						}
						if (value == null)
						{
							GM_GiftBag gM_GiftBag10 = (GM_GiftBag)(value = new GM_GiftBag());
							ProtoReader.NoteObject(gM_GiftBag10, source);
						}
						string text2 = source.ReadString();
						if (text2 != null)
						{
							value.activitytime = text2;
						}
						continue;
					}
					if (value == null)
					{
						GM_GiftBag gM_GiftBag8 = (GM_GiftBag)(value = new GM_GiftBag());
						ProtoReader.NoteObject(gM_GiftBag8, source);
					}
					int num4 = source.ReadInt32();
					value.count = num4;
					continue;
				}
				if (value == null)
				{
					GM_GiftBag gM_GiftBag6 = (GM_GiftBag)(value = new GM_GiftBag());
					ProtoReader.NoteObject(gM_GiftBag6, source);
				}
				int num5 = source.ReadInt32();
				value.activityid = num5;
				continue;
			}
			if (value == null)
			{
				GM_GiftBag gM_GiftBag4 = (GM_GiftBag)(value = new GM_GiftBag());
				ProtoReader.NoteObject(gM_GiftBag4, source);
			}
			int num6 = source.ReadInt32();
			value.playerid = num6;
		}
		if (value == null)
		{
			GM_GiftBag gM_GiftBag20 = (GM_GiftBag)(value = new GM_GiftBag());
			ProtoReader.NoteObject(gM_GiftBag20, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GiftBagInfo. Every scalar is skipped when zero and bagname is skipped when null
	/// or empty, so a default instance writes only its extension data. giftbagid and num are 64-bit
	/// varints. Each objs element is written as a field-10 sub-message through the GM_GiftBagObj
	/// overload. Example: gold 100 with everything else default emits only field 1.
	/// </summary>
	private static void Write(GM_GiftBagInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GiftBagInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GiftBagInfo), obj.GetType());
		}
		int gold = obj.gold;
		if (gold != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(gold, dest);
		}
		int money = obj.money;
		if (money != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(money, dest);
		}
		int exp = obj.exp;
		if (exp != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(exp, dest);
		}
		long giftbagid = obj.giftbagid;
		// The 0L literal matches the long type of giftbagid; a zero id is not sent.
		if (giftbagid != 0L)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt64(giftbagid, dest);
		}
		int flag = obj.flag;
		if (flag != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(flag, dest);
		}
		string bagname = obj.bagname;
		if (bagname != null && bagname != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(bagname, dest);
		}
		int level = obj.level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		// num is a long and, like giftbagid, is written with WriteInt64.
		long num = obj.num;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num, dest);
		}
		int time = obj.time;
		if (time != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(time, dest);
		}
		List<GM_GiftBagObj> objs = obj.objs;
		if (objs != null)
		{
			List<GM_GiftBagObj> list = objs;
			foreach (GM_GiftBagObj item in list)
			{
				// Each GM_GiftBagObj gets its own field-10 header and length-prefixed body.
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GiftBagInfo over ten known fields. Fields 4 and 8 are read as 64-bit integers,
	/// field 6 as a string, and field 10 as repeated GM_GiftBagObj sub-messages; any other number
	/// goes to extension data.
	/// </summary>
	private static GM_GiftBagInfo Read(GM_GiftBagInfo value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (value == null)
													{
														GM_GiftBagInfo gM_GiftBagInfo = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
														ProtoReader.NoteObject(gM_GiftBagInfo, source);
													}
													source.AppendExtensionData(value);
													continue;
												}
												if (value == null)
												{
													GM_GiftBagInfo gM_GiftBagInfo22 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
													ProtoReader.NoteObject(gM_GiftBagInfo22, source);
												}
												// Same pattern as baginfos: elements are appended to
												// objs when the instance already holds a list,
												// otherwise to a new list.
												List<GM_GiftBagObj> list = value.objs ?? new List<GM_GiftBagObj>();
												int fieldNumber = source.FieldNumber;
												do
												{
													List<GM_GiftBagObj> obj = list;
													SubItemToken token = ProtoReader.StartSubItem(source);
													// The null argument makes the nested Read allocate a
													// new GM_GiftBagObj for each element.
													GM_GiftBagObj item = Read((GM_GiftBagObj)null, source);
													ProtoReader.EndSubItem(token, source);
													obj.Add(item);
												}
												while (source.TryReadFieldHeader(fieldNumber));
												continue;
											}
											if (value == null)
											{
												GM_GiftBagInfo gM_GiftBagInfo20 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
												ProtoReader.NoteObject(gM_GiftBagInfo20, source);
											}
											int time = source.ReadInt32();
											value.time = time;
											continue;
										}
										if (value == null)
										{
											GM_GiftBagInfo gM_GiftBagInfo18 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
											ProtoReader.NoteObject(gM_GiftBagInfo18, source);
										}
										// Field 8 is read with ReadInt64 to match the WriteInt64
										// used for num.
										long num2 = source.ReadInt64();
										value.num = num2;
										continue;
									}
									if (value == null)
									{
										GM_GiftBagInfo gM_GiftBagInfo16 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
										ProtoReader.NoteObject(gM_GiftBagInfo16, source);
									}
									int num3 = source.ReadInt32();
									value.level = num3;
									continue;
								}
								if (value == null)
								{
									GM_GiftBagInfo gM_GiftBagInfo14 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
									ProtoReader.NoteObject(gM_GiftBagInfo14, source);
								}
								string text = source.ReadString();
								if (text != null)
								{
									value.bagname = text;
								}
								continue;
							}
							if (value == null)
							{
								GM_GiftBagInfo gM_GiftBagInfo12 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
								ProtoReader.NoteObject(gM_GiftBagInfo12, source);
							}
							int num4 = source.ReadInt32();
							value.flag = num4;
							continue;
						}
						if (value == null)
						{
							GM_GiftBagInfo gM_GiftBagInfo10 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
							ProtoReader.NoteObject(gM_GiftBagInfo10, source);
						}
						// Field 4, giftbagid, is also a 64-bit value.
						long giftbagid = source.ReadInt64();
						value.giftbagid = giftbagid;
						continue;
					}
					if (value == null)
					{
						GM_GiftBagInfo gM_GiftBagInfo8 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
						ProtoReader.NoteObject(gM_GiftBagInfo8, source);
					}
					int exp = source.ReadInt32();
					value.exp = exp;
					continue;
				}
				if (value == null)
				{
					GM_GiftBagInfo gM_GiftBagInfo6 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
					ProtoReader.NoteObject(gM_GiftBagInfo6, source);
				}
				int num5 = source.ReadInt32();
				value.money = num5;
				continue;
			}
			if (value == null)
			{
				GM_GiftBagInfo gM_GiftBagInfo4 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
				ProtoReader.NoteObject(gM_GiftBagInfo4, source);
			}
			int num6 = source.ReadInt32();
			value.gold = num6;
		}
		if (value == null)
		{
			GM_GiftBagInfo gM_GiftBagInfo24 = (GM_GiftBagInfo)(value = new GM_GiftBagInfo());
			ProtoReader.NoteObject(gM_GiftBagInfo24, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GiftBagObj as objid in field 1 and count in field 2. Both are always written,
	/// including zeros.
	/// </summary>
	private static void Write(GM_GiftBagObj obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GiftBagObj))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GiftBagObj), obj.GetType());
		}
		int num = obj.objid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = obj.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GiftBagObj, assigning field 1 to objid and field 2 to count, and keeping any
	/// other field as extension data.
	/// </summary>
	private static GM_GiftBagObj Read(GM_GiftBagObj value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						GM_GiftBagObj gM_GiftBagObj = (GM_GiftBagObj)(value = new GM_GiftBagObj());
						ProtoReader.NoteObject(gM_GiftBagObj, source);
					}
					source.AppendExtensionData(value);
					continue;
				}
				if (value == null)
				{
					GM_GiftBagObj gM_GiftBagObj3 = (GM_GiftBagObj)(value = new GM_GiftBagObj());
					ProtoReader.NoteObject(gM_GiftBagObj3, source);
				}
				int num2 = source.ReadInt32();
				value.count = num2;
				continue;
			}
			if (value == null)
			{
				GM_GiftBagObj gM_GiftBagObj5 = (GM_GiftBagObj)(value = new GM_GiftBagObj());
				ProtoReader.NoteObject(gM_GiftBagObj5, source);
			}
			int num3 = source.ReadInt32();
			value.objid = num3;
		}
		if (value == null)
		{
			GM_GiftBagObj gM_GiftBagObj7 = (GM_GiftBagObj)(value = new GM_GiftBagObj());
			ProtoReader.NoteObject(gM_GiftBagObj7, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GmidRequest as roleId, a 32-bit varint in field 1, and gmid, a 64-bit varint in
	/// field 2. Both are written unconditionally.
	/// </summary>
	private static void Write(GM_GmidRequest obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GmidRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GmidRequest), obj.GetType());
		}
		int roleId = obj.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleId, dest);
		long num = obj.gmid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(num, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Decodes a GM_GmidRequest, mapping field 1 to roleId and field 2 to gmid.
	/// </summary>
	private static GM_GmidRequest Read(GM_GmidRequest value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						GM_GmidRequest gM_GmidRequest = (GM_GmidRequest)(value = new GM_GmidRequest());
						ProtoReader.NoteObject(gM_GmidRequest, source);
					}
					source.AppendExtensionData(value);
					continue;
				}
				if (value == null)
				{
					GM_GmidRequest gM_GmidRequest3 = (GM_GmidRequest)(value = new GM_GmidRequest());
					ProtoReader.NoteObject(gM_GmidRequest3, source);
				}
				// gmid uses ReadInt64, matching WriteInt64 on the encoding side; a 32-bit read
				// would not give back the full range.
				long num2 = source.ReadInt64();
				value.gmid = num2;
				continue;
			}
			if (value == null)
			{
				GM_GmidRequest gM_GmidRequest5 = (GM_GmidRequest)(value = new GM_GmidRequest());
				ProtoReader.NoteObject(gM_GmidRequest5, source);
			}
			int num3 = source.ReadInt32();
			value.roleId = num3;
		}
		if (value == null)
		{
			GM_GmidRequest gM_GmidRequest7 = (GM_GmidRequest)(value = new GM_GmidRequest());
			ProtoReader.NoteObject(gM_GmidRequest7, source);
		}
		return value;
	}

	/// <summary>
	/// Encodes a GM_GoldDrop. DropID and goldCount are unsigned varints in fields 1 and 2, and
	/// goldposx and goldposy are floats in fields 3 and 4. All four are always written, even when
	/// zero.
	/// </summary>
	private static void Write(GM_GoldDrop obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GM_GoldDrop))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GoldDrop), obj.GetType());
		}
		uint dropID = obj.DropID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(dropID, dest);
		uint goldCount = obj.goldCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(goldCount, dest);
		float goldposx = obj.goldposx;
		// Floats use the Fixed32 wire type, four bytes each, paired with WriteSingle; a decoder
		// must read these fields as single-precision values.
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(goldposx, dest);
		float goldposy = obj.goldposy;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(goldposy, dest);
		// Preserved unknown fields follow the four known ones.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
