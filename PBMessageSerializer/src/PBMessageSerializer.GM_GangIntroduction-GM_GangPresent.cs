/*
 * Encodes and decodes nine gang-related message types in the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside a TypeModel subclass. Each Write emits its
 * fields as numbered headers, with Variant wire type for integers and String (length-delimited)
 * wire type for text and nested messages, then appends any stored extension data. Each Read loops
 * over field headers until the reader reports zero, creates the target object on the first field
 * if none was passed in, and registers it with NoteObject. GM_GangModuleInfoList and
 * GM_GangOreDepot nest GM_GangModuleInfo and GM_GangOre entries through StartSubItem/EndSubItem,
 * calling those types' own Write and Read overloads.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Fields are written in field-number order, 1 to 7. Some integers are skipped when zero and
	/// some strings when null, so the reader sees an absent field rather than an explicit default.
	/// For example, gangLevel 5 emits the header byte 8 (field 1 shifted left three bits, wire type
	/// 0) followed by the varint 5.
	/// </summary>
	private static void Write(GM_GangIntroduction value, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass instance would carry state this method does
		// not write, so ThrowUnexpectedSubtype raises an error instead of producing a partial
		// message.
		if (value.GetType() != typeof(GM_GangIntroduction))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangIntroduction), value.GetType());
		}
		// A zero level is omitted, so on read gangLevel stays at whatever the object held before
		// the stream was parsed.
		int num = value.gangLevel;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		// Unlike gangLevel, gangMembers is written even when it is zero, so field 2 is always
		// present in the output.
		int num2 = value.gangMembers;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		string text = value.gangLeader;
		// Only null suppresses the leader. An empty string is still written, as header byte 26 ((3
		// << 3) | 2) followed by a zero length byte.
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		string text2 = value.gangNotice;
		if (text2 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(text2, writer);
		}
		// gangName is the only string here that is also dropped when empty. An empty name and a
		// null name therefore produce identical bytes, and both read back as a missing field 5.
		string text3 = value.gangName;
		if (text3 != null && text3 != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(text3, writer);
		}
		int num3 = value.maxMembers;
		// maxMembers and gangRank follow the same rule as gangLevel: a zero value emits no bytes
		// at all.
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = value.gangRank;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		// This runs last, so unknown fields captured by an earlier Read are re-emitted after the
		// known fields 1 to 7.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Fills the supplied instance when value is non-null, otherwise builds a new one. Fields
	/// absent from the stream keep their existing values. ReadFieldHeader returns zero at the end
	/// of the message or of the enclosing sub-item, which ends the loop.
	/// </summary>
	private static GM_GangIntroduction Read(GM_GangIntroduction value, ProtoReader source)
	{
		int num;
		// Field numbers are dispatched through nested inequality tests, and any number other than
		// 1 to 7 falls through to the innermost branch.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					string text;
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
										// The object is created only once some field arrives.
										// NoteObject is called before any field is stored, so the
										// reader registers the instance at the moment it is
										// created.
										if (value == null)
										{
											GM_GangIntroduction GM_GangIntroduction2 = new GM_GangIntroduction();
											ProtoReader.NoteObject(GM_GangIntroduction2, source);
											value = GM_GangIntroduction2;
										}
										// An unrecognized field is kept on the object as extension
										// data rather than discarded, which lets the matching
										// Write emit it again.
										source.AppendExtensionData(value);
									}
									else
									{
										if (value == null)
										{
											GM_GangIntroduction GM_GangIntroduction3 = new GM_GangIntroduction();
											ProtoReader.NoteObject(GM_GangIntroduction3, source);
											value = GM_GangIntroduction3;
										}
										// Each occurrence overwrites the previous one, so if field
										// 7 appears twice the last value wins.
										num2 = source.ReadInt32();
										value.gangRank = num2;
									}
								}
								else
								{
									if (value == null)
									{
										GM_GangIntroduction GM_GangIntroduction4 = new GM_GangIntroduction();
										ProtoReader.NoteObject(GM_GangIntroduction4, source);
										value = GM_GangIntroduction4;
									}
									num2 = source.ReadInt32();
									value.maxMembers = num2;
								}
							}
							else
							{
								if (value == null)
								{
									GM_GangIntroduction GM_GangIntroduction5 = new GM_GangIntroduction();
									ProtoReader.NoteObject(GM_GangIntroduction5, source);
									value = GM_GangIntroduction5;
								}
								text = source.ReadString();
								// A null result leaves gangName unchanged; any non-null string,
								// including an empty one, replaces it.
								if (text != null)
								{
									value.gangName = text;
								}
							}
						}
						else
						{
							if (value == null)
							{
								GM_GangIntroduction GM_GangIntroduction6 = new GM_GangIntroduction();
								ProtoReader.NoteObject(GM_GangIntroduction6, source);
								value = GM_GangIntroduction6;
							}
							text = source.ReadString();
							if (text != null)
							{
								value.gangNotice = text;
							}
						}
					}
					else
					{
						if (value == null)
						{
							GM_GangIntroduction GM_GangIntroduction7 = new GM_GangIntroduction();
							ProtoReader.NoteObject(GM_GangIntroduction7, source);
							value = GM_GangIntroduction7;
						}
						text = source.ReadString();
						if (text != null)
						{
							value.gangLeader = text;
						}
					}
				}
				else
				{
					if (value == null)
					{
						GM_GangIntroduction GM_GangIntroduction8 = new GM_GangIntroduction();
						ProtoReader.NoteObject(GM_GangIntroduction8, source);
						value = GM_GangIntroduction8;
					}
					num2 = source.ReadInt32();
					value.gangMembers = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangIntroduction GM_GangIntroduction9 = new GM_GangIntroduction();
					ProtoReader.NoteObject(GM_GangIntroduction9, source);
					value = GM_GangIntroduction9;
				}
				num2 = source.ReadInt32();
				value.gangLevel = num2;
			}
		}
		// With an empty stream and no supplied instance the loop body never runs. A fresh,
		// registered object with no fields read is returned instead of null.
		if (value == null)
		{
			GM_GangIntroduction GM_GangIntroduction10 = new GM_GangIntroduction();
			ProtoReader.NoteObject(GM_GangIntroduction10, source);
			return GM_GangIntroduction10;
		}
		return value;
	}

	/// <summary>
	/// All three integers are written unconditionally, zero included, so every serialized
	/// GM_GangItem carries fields 1, 2 and 3.
	/// </summary>
	private static void Write(GM_GangItem value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangItem), value.GetType());
		}
		int num = value.itemId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = value.price;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = value.lvRequest;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Fields 1, 2 and 3 map to itemId, price and lvRequest. Any other number is stored as
	/// extension data, and the instance is created lazily exactly as in the other readers.
	/// </summary>
	private static GM_GangItem Read(GM_GangItem value, ProtoReader source)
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
							GM_GangItem GM_GangItem2 = new GM_GangItem();
							ProtoReader.NoteObject(GM_GangItem2, source);
							value = GM_GangItem2;
						}
						source.AppendExtensionData(value);
					}
					else
					{
						if (value == null)
						{
							GM_GangItem GM_GangItem3 = new GM_GangItem();
							ProtoReader.NoteObject(GM_GangItem3, source);
							value = GM_GangItem3;
						}
						int num2 = source.ReadInt32();
						value.lvRequest = num2;
					}
				}
				else
				{
					if (value == null)
					{
						GM_GangItem GM_GangItem4 = new GM_GangItem();
						ProtoReader.NoteObject(GM_GangItem4, source);
						value = GM_GangItem4;
					}
					int num2 = source.ReadInt32();
					value.price = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangItem GM_GangItem5 = new GM_GangItem();
					ProtoReader.NoteObject(GM_GangItem5, source);
					value = GM_GangItem5;
				}
				int num2 = source.ReadInt32();
				value.itemId = num2;
			}
		}
		// An empty item message still yields a new object rather than null.
		if (value == null)
		{
			GM_GangItem GM_GangItem6 = new GM_GangItem();
			ProtoReader.NoteObject(GM_GangItem6, source);
			return GM_GangItem6;
		}
		return value;
	}

	/// <summary>
	/// Both strings are written only when non-null. Unlike gangName above, an empty log or time is
	/// still emitted, with a zero length.
	/// </summary>
	private static void Write(GM_GangLog value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangLog))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangLog), value.GetType());
		}
		string text = value.log;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		string text2 = value.time;
		if (text2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text2, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 fills log and field 2 fills time. A missing field, or a null string from ReadString,
	/// leaves the corresponding member as it was.
	/// </summary>
	private static GM_GangLog Read(GM_GangLog value, ProtoReader source)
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
						GM_GangLog GM_GangLog2 = new GM_GangLog();
						ProtoReader.NoteObject(GM_GangLog2, source);
						value = GM_GangLog2;
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						GM_GangLog GM_GangLog3 = new GM_GangLog();
						ProtoReader.NoteObject(GM_GangLog3, source);
						value = GM_GangLog3;
					}
					string text = source.ReadString();
					if (text != null)
					{
						value.time = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangLog GM_GangLog4 = new GM_GangLog();
					ProtoReader.NoteObject(GM_GangLog4, source);
					value = GM_GangLog4;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.log = text2;
				}
			}
		}
		if (value == null)
		{
			GM_GangLog GM_GangLog5 = new GM_GangLog();
			ProtoReader.NoteObject(GM_GangLog5, source);
			return GM_GangLog5;
		}
		return value;
	}

	/// <summary>
	/// moduleid, isUnlock and needGangLv are written as fields 1 to 3 with no zero check, so each
	/// appears even when it is 0.
	/// </summary>
	private static void Write(GM_GangModuleInfo value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangModuleInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangModuleInfo), value.GetType());
		}
		int num = value.moduleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = value.isUnlock;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = value.needGangLv;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Reads the three integers back by field number. A field repeated in the stream keeps its last
	/// value, and unknown numbers go to extension data.
	/// </summary>
	private static GM_GangModuleInfo Read(GM_GangModuleInfo value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (value == null)
						{
							GM_GangModuleInfo GM_GangModuleInfo2 = new GM_GangModuleInfo();
							ProtoReader.NoteObject(GM_GangModuleInfo2, source);
							value = GM_GangModuleInfo2;
						}
						source.AppendExtensionData(value);
					}
					else
					{
						if (value == null)
						{
							GM_GangModuleInfo GM_GangModuleInfo3 = new GM_GangModuleInfo();
							ProtoReader.NoteObject(GM_GangModuleInfo3, source);
							value = GM_GangModuleInfo3;
						}
						num2 = source.ReadInt32();
						value.needGangLv = num2;
					}
				}
				else
				{
					if (value == null)
					{
						GM_GangModuleInfo GM_GangModuleInfo4 = new GM_GangModuleInfo();
						ProtoReader.NoteObject(GM_GangModuleInfo4, source);
						value = GM_GangModuleInfo4;
					}
					num2 = source.ReadInt32();
					value.isUnlock = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangModuleInfo GM_GangModuleInfo5 = new GM_GangModuleInfo();
					ProtoReader.NoteObject(GM_GangModuleInfo5, source);
					value = GM_GangModuleInfo5;
				}
				num2 = source.ReadInt32();
				value.moduleid = num2;
			}
		}
		if (value == null)
		{
			GM_GangModuleInfo GM_GangModuleInfo6 = new GM_GangModuleInfo();
			ProtoReader.NoteObject(GM_GangModuleInfo6, source);
			return GM_GangModuleInfo6;
		}
		return value;
	}

	/// <summary>
	/// hasGang is always written. Each element of gangModuleInfo then becomes its own field-2
	/// record, so three modules yield three field-2 records, while a null or empty list yields
	/// none.
	/// </summary>
	private static void Write(GM_GangModuleInfoList value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangModuleInfoList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangModuleInfoList), value.GetType());
		}
		int num = value.hasGang;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		List<GM_GangModuleInfo> list = value.gangModuleInfo;
		if (list != null)
		{
			// StartSubItem and EndSubItem wrap the element's own Write, so its fields are emitted
			// as a length-delimited body under the field-2 header just written.
			foreach (GM_GangModuleInfo current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				PBMessageSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 sets hasGang, and field 2 begins a run of nested GM_GangModuleInfo messages. Other
	/// numbers are kept as extension data.
	/// </summary>
	private static GM_GangModuleInfoList Read(GM_GangModuleInfoList value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int fieldStart;
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						GM_GangModuleInfoList GM_GangModuleInfoList2 = new GM_GangModuleInfoList();
						ProtoReader.NoteObject(GM_GangModuleInfoList2, source);
						value = GM_GangModuleInfoList2;
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						GM_GangModuleInfoList GM_GangModuleInfoList3 = new GM_GangModuleInfoList();
						ProtoReader.NoteObject(GM_GangModuleInfoList3, source);
						value = GM_GangModuleInfoList3;
					}
					// If the object holds no list yet, a new local list is created for the loop
					// below to fill.
					List<GM_GangModuleInfo> list = value.gangModuleInfo;
					if (list == null)
					{
						list = new List<GM_GangModuleInfo>();
					}
					// The current field number is captured so that consecutive field-2 entries can
					// be consumed in one pass without returning to the outer loop.
					fieldStart = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it is again field 2.
					// Any other header is left for the outer ReadFieldHeader, so field 2 entries
					// separated by other fields are handled in separate passes.
					do
					{
						// StartSubItem bounds reading to the element's length prefix, so the
						// nested Read stops at that element's end. The null argument makes the
						// nested Read create a new GM_GangModuleInfo for each entry.
						SubItemToken token = ProtoReader.StartSubItem(source);
						GM_GangModuleInfo item = PBMessageSerializer.Read((GM_GangModuleInfo)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(fieldStart));
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangModuleInfoList GM_GangModuleInfoList4 = new GM_GangModuleInfoList();
					ProtoReader.NoteObject(GM_GangModuleInfoList4, source);
					value = GM_GangModuleInfoList4;
				}
				// The fieldStart variable is reused here as plain storage for the hasGang integer,
				// not as a field number.
				fieldStart = source.ReadInt32();
				value.hasGang = fieldStart;
			}
		}
		if (value == null)
		{
			GM_GangModuleInfoList GM_GangModuleInfoList5 = new GM_GangModuleInfoList();
			ProtoReader.NoteObject(GM_GangModuleInfoList5, source);
			return GM_GangModuleInfoList5;
		}
		return value;
	}

	/// <summary>
	/// roleId is always written as field 1, while notice is written as field 2 only when non-null.
	/// </summary>
	private static void Write(GM_GangNoticeChange value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangNoticeChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangNoticeChange), value.GetType());
		}
		int num = value.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = value.notice;
		if (text != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 is read as an Int32 into roleId and field 2 as a string into notice. Anything else
	/// is preserved as extension data.
	/// </summary>
	private static GM_GangNoticeChange Read(GM_GangNoticeChange value, ProtoReader source)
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
						GM_GangNoticeChange GM_GangNoticeChange2 = new GM_GangNoticeChange();
						ProtoReader.NoteObject(GM_GangNoticeChange2, source);
						value = GM_GangNoticeChange2;
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						GM_GangNoticeChange GM_GangNoticeChange3 = new GM_GangNoticeChange();
						ProtoReader.NoteObject(GM_GangNoticeChange3, source);
						value = GM_GangNoticeChange3;
					}
					string text = source.ReadString();
					if (text != null)
					{
						value.notice = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangNoticeChange GM_GangNoticeChange4 = new GM_GangNoticeChange();
					ProtoReader.NoteObject(GM_GangNoticeChange4, source);
					value = GM_GangNoticeChange4;
				}
				int num2 = source.ReadInt32();
				value.roleId = num2;
			}
		}
		if (value == null)
		{
			GM_GangNoticeChange GM_GangNoticeChange5 = new GM_GangNoticeChange();
			ProtoReader.NoteObject(GM_GangNoticeChange5, source);
			return GM_GangNoticeChange5;
		}
		return value;
	}

	/// <summary>
	/// m_ganggmid is 64-bit and written with WriteInt64 even when zero. m_gangexp and m_ganglv are
	/// skipped when zero.
	/// </summary>
	private static void Write(GM_GangNotify value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangNotify), value.GetType());
		}
		long num = value.m_ganggmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num, writer);
		int num2 = value.m_gangexp;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		int num3 = value.m_ganglv;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 is decoded with ReadInt64 to match the 64-bit write, while fields 2 and 3 are read
	/// as 32-bit integers.
	/// </summary>
	private static GM_GangNotify Read(GM_GangNotify value, ProtoReader source)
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
							GM_GangNotify GM_GangNotify2 = new GM_GangNotify();
							ProtoReader.NoteObject(GM_GangNotify2, source);
							value = GM_GangNotify2;
						}
						source.AppendExtensionData(value);
					}
					else
					{
						if (value == null)
						{
							GM_GangNotify GM_GangNotify3 = new GM_GangNotify();
							ProtoReader.NoteObject(GM_GangNotify3, source);
							value = GM_GangNotify3;
						}
						int num2 = source.ReadInt32();
						value.m_ganglv = num2;
					}
				}
				else
				{
					if (value == null)
					{
						GM_GangNotify GM_GangNotify4 = new GM_GangNotify();
						ProtoReader.NoteObject(GM_GangNotify4, source);
						value = GM_GangNotify4;
					}
					int num2 = source.ReadInt32();
					value.m_gangexp = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangNotify GM_GangNotify5 = new GM_GangNotify();
					ProtoReader.NoteObject(GM_GangNotify5, source);
					value = GM_GangNotify5;
				}
				long num3 = source.ReadInt64();
				value.m_ganggmid = num3;
			}
		}
		if (value == null)
		{
			GM_GangNotify GM_GangNotify6 = new GM_GangNotify();
			ProtoReader.NoteObject(GM_GangNotify6, source);
			return GM_GangNotify6;
		}
		return value;
	}

	/// <summary>
	/// All five integers of an ore entry are written unconditionally, in the field order type, num,
	/// maxNum, price, richies.
	/// </summary>
	private static void Write(GM_GangOre value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangOre))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangOre), value.GetType());
		}
		int num = value.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = value.num;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = value.maxNum;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num3, writer);
		int num4 = value.price;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
		int num5 = value.richies;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num5, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Maps field numbers 1 to 5 back to type, num, maxNum, price and richies. Because nothing is
	/// skipped on write, a round trip of this message sets all five.
	/// </summary>
	private static GM_GangOre Read(GM_GangOre value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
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
								if (value == null)
								{
									GM_GangOre GM_GangOre2 = new GM_GangOre();
									ProtoReader.NoteObject(GM_GangOre2, source);
									value = GM_GangOre2;
								}
								source.AppendExtensionData(value);
							}
							else
							{
								if (value == null)
								{
									GM_GangOre GM_GangOre3 = new GM_GangOre();
									ProtoReader.NoteObject(GM_GangOre3, source);
									value = GM_GangOre3;
								}
								num2 = source.ReadInt32();
								value.richies = num2;
							}
						}
						else
						{
							if (value == null)
							{
								GM_GangOre GM_GangOre4 = new GM_GangOre();
								ProtoReader.NoteObject(GM_GangOre4, source);
								value = GM_GangOre4;
							}
							num2 = source.ReadInt32();
							value.price = num2;
						}
					}
					else
					{
						if (value == null)
						{
							GM_GangOre GM_GangOre5 = new GM_GangOre();
							ProtoReader.NoteObject(GM_GangOre5, source);
							value = GM_GangOre5;
						}
						num2 = source.ReadInt32();
						value.maxNum = num2;
					}
				}
				else
				{
					if (value == null)
					{
						GM_GangOre GM_GangOre6 = new GM_GangOre();
						ProtoReader.NoteObject(GM_GangOre6, source);
						value = GM_GangOre6;
					}
					num2 = source.ReadInt32();
					value.num = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangOre GM_GangOre7 = new GM_GangOre();
					ProtoReader.NoteObject(GM_GangOre7, source);
					value = GM_GangOre7;
				}
				num2 = source.ReadInt32();
				value.type = num2;
			}
		}
		if (value == null)
		{
			GM_GangOre GM_GangOre8 = new GM_GangOre();
			ProtoReader.NoteObject(GM_GangOre8, source);
			return GM_GangOre8;
		}
		return value;
	}

	/// <summary>
	/// gmid is always written as a 64-bit varint. Each ore entry then follows as a separate
	/// length-delimited field 2, built by GM_GangOre's own Write.
	/// </summary>
	private static void Write(GM_GangOreDepot value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangOreDepot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangOreDepot), value.GetType());
		}
		long num = value.gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num, writer);
		List<GM_GangOre> list = value.ore;
		if (list != null)
		{
			foreach (GM_GangOre current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				PBMessageSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 is read as Int64 into gmid, field 2 starts a run of nested GM_GangOre entries, and
	/// other numbers become extension data.
	/// </summary>
	private static GM_GangOreDepot Read(GM_GangOreDepot value, ProtoReader source)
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
						GM_GangOreDepot GM_GangOreDepot2 = new GM_GangOreDepot();
						ProtoReader.NoteObject(GM_GangOreDepot2, source);
						value = GM_GangOreDepot2;
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						GM_GangOreDepot GM_GangOreDepot3 = new GM_GangOreDepot();
						ProtoReader.NoteObject(GM_GangOreDepot3, source);
						value = GM_GangOreDepot3;
					}
					List<GM_GangOre> list = value.ore;
					if (list == null)
					{
						list = new List<GM_GangOre>();
					}
					// Like the module list reader, this loop keeps consuming entries while the
					// next header is again field 2. Each entry is read inside its own sub-item
					// bounds into a new GM_GangOre.
					int num2 = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						GM_GangOre item = PBMessageSerializer.Read((GM_GangOre)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(num2));
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangOreDepot GM_GangOreDepot4 = new GM_GangOreDepot();
					ProtoReader.NoteObject(GM_GangOreDepot4, source);
					value = GM_GangOreDepot4;
				}
				long num3 = source.ReadInt64();
				value.gmid = num3;
			}
		}
		if (value == null)
		{
			GM_GangOreDepot GM_GangOreDepot5 = new GM_GangOreDepot();
			ProtoReader.NoteObject(GM_GangOreDepot5, source);
			return GM_GangOreDepot5;
		}
		return value;
	}

	/// <summary>
	/// roleId and value are both written unconditionally as fields 1 and 2. A negative value such
	/// as -1 takes ten bytes on the wire, because protobuf sign-extends int32 varints to 64 bits.
	/// </summary>
	private static void Write(GM_GangPresent value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(GM_GangPresent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangPresent), value.GetType());
		}
		int num = value.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// This reads the integer member named value from the message parameter that is also named
		// value.
		int num2 = value.value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Field 1 sets roleId and field 2 sets the member named value. When the stream is empty and no
	/// instance is supplied, a new registered object is returned.
	/// </summary>
	private static GM_GangPresent Read(GM_GangPresent value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						GM_GangPresent GM_GangPresent2 = new GM_GangPresent();
						ProtoReader.NoteObject(GM_GangPresent2, source);
						value = GM_GangPresent2;
					}
					source.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						GM_GangPresent GM_GangPresent3 = new GM_GangPresent();
						ProtoReader.NoteObject(GM_GangPresent3, source);
						value = GM_GangPresent3;
					}
					num2 = source.ReadInt32();
					value.value = num2;
				}
			}
			else
			{
				if (value == null)
				{
					GM_GangPresent GM_GangPresent4 = new GM_GangPresent();
					ProtoReader.NoteObject(GM_GangPresent4, source);
					value = GM_GangPresent4;
				}
				num2 = source.ReadInt32();
				value.roleId = num2;
			}
		}
		if (value == null)
		{
			GM_GangPresent GM_GangPresent5 = new GM_GangPresent();
			ProtoReader.NoteObject(GM_GangPresent5, source);
			return GM_GangPresent5;
		}
		return value;
	}
}
