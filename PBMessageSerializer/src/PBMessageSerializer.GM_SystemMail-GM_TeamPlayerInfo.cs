/*
 * Serialization routines turn a group of PBMessage types into protobuf wire data and back through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write rejects any runtime type other than the
 * exact declared type, emits known fields in ascending field-number order, then appends any stored
 * extension data. Each Read loops over field headers until the reader reports none, creates the
 * instance lazily, and routes unrecognised field numbers into extension data. Nested messages are
 * framed by a StartSubItem/EndSubItem pair around a call to the overload for the nested type, and
 * repeated fields are read by staying in a do/while loop while the next header repeats the same
 * field number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Reads GM_SystemMail fields 1 (type, int32), 2 (userData, string), 3 (data, nested GM_Mail)
	/// and 4 (rolenames, repeated string). A non-null instance is filled in place, so later fields
	/// overwrite earlier values; a null instance is created only when the first field arrives or at
	/// the end.
	/// </summary>
	private static global::PBMessage.GM_SystemMail Read(global::PBMessage.GM_SystemMail instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; this is how a nested call stops at its own boundary instead of consuming the
		// parent's fields.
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
							// Any field number other than 1 to 4 lands here and is kept as
							// extension data rather than dropped, so a matching Write can emit it
							// again with AppendExtensionData.
							if (instance == null)
							{
								global::PBMessage.GM_SystemMail gM_SystemMail = new global::PBMessage.GM_SystemMail();
								// The new object is registered with the reader before any field is
								// stored on it, the same order every creation branch below
								// follows.
								ProtoReader.NoteObject(gM_SystemMail, source);
								instance = gM_SystemMail;
							}
							source.AppendExtensionData(instance);
						}
						else
						{
							if (instance == null)
							{
								global::PBMessage.GM_SystemMail gM_SystemMail2 = new global::PBMessage.GM_SystemMail();
								ProtoReader.NoteObject(gM_SystemMail2, source);
								instance = gM_SystemMail2;
							}
							List<string> list = instance.rolenames;
							if (list == null)
							{
								list = new List<string>();
							}
							// The field number just read (4 here) is captured so the loop can keep
							// consuming consecutive elements of the same repeated field.
							int fieldNumber = source.FieldNumber;
							do
							{
								// Each repeated string carries its own header; for headers 4, 4, 1
								// the loop adds two strings, then TryReadFieldHeader sees 1, does
								// not match, and leaves that field for the outer loop.
								list.Add(source.ReadString());
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (instance == null)
						{
							global::PBMessage.GM_SystemMail gM_SystemMail3 = new global::PBMessage.GM_SystemMail();
							ProtoReader.NoteObject(gM_SystemMail3, source);
							instance = gM_SystemMail3;
						}
						// The existing nested GM_Mail is passed in so that a second occurrence of
						// field 3 merges into it instead of replacing it.
						global::PBMessage.GM_Mail data = instance.data;
						// The token from StartSubItem must be handed to EndSubItem after the
						// nested Read, which checks that the nested message ended exactly at its
						// length-delimited boundary.
						SubItemToken token = ProtoReader.StartSubItem(source);
						global::PBMessage.GM_Mail gM_Mail = Read(data, source);
						ProtoReader.EndSubItem(token, source);
						global::PBMessage.GM_Mail gM_Mail2 = gM_Mail;
						// A null result keeps the current data value rather than clearing it.
						if (gM_Mail2 != null)
						{
							instance.data = gM_Mail2;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_SystemMail gM_SystemMail4 = new global::PBMessage.GM_SystemMail();
						ProtoReader.NoteObject(gM_SystemMail4, source);
						instance = gM_SystemMail4;
					}
					string text = source.ReadString();
					// The null check means a read that yields no string never overwrites an
					// existing userData.
					if (text != null)
					{
						instance.userData = text;
					}
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_SystemMail gM_SystemMail5 = new global::PBMessage.GM_SystemMail();
					ProtoReader.NoteObject(gM_SystemMail5, source);
					instance = gM_SystemMail5;
				}
				instance.type = source.ReadInt32();
			}
		}
		// With no fields at all and a null instance, a fresh default GM_SystemMail is still
		// returned, so callers never receive null.
		if (instance == null)
		{
			global::PBMessage.GM_SystemMail gM_SystemMail6 = new global::PBMessage.GM_SystemMail();
			ProtoReader.NoteObject(gM_SystemMail6, source);
			instance = gM_SystemMail6;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TalkEvent as a single int32 field 1; the exact-type check throws for subclasses,
	/// whose extra members this writer would silently lose.
	/// </summary>
	private static void Write(global::PBMessage.GM_TalkEvent instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TalkEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TalkEvent), type);
		}
		int nPCID = instance.NPCID;
		// NPCID is written even when it is 0, so the field is always present on the wire.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(nPCID, dest);
		// Fields that Read stored as extension data are written after the known fields, preserving
		// data this code does not understand.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TalkEvent: field 1 fills NPCID and every other field becomes extension data.
	/// </summary>
	private static global::PBMessage.GM_TalkEvent Read(global::PBMessage.GM_TalkEvent instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					global::PBMessage.GM_TalkEvent gM_TalkEvent = new global::PBMessage.GM_TalkEvent();
					ProtoReader.NoteObject(gM_TalkEvent, source);
					instance = gM_TalkEvent;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TalkEvent gM_TalkEvent2 = new global::PBMessage.GM_TalkEvent();
					ProtoReader.NoteObject(gM_TalkEvent2, source);
					instance = gM_TalkEvent2;
				}
				instance.NPCID = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TalkEvent gM_TalkEvent3 = new global::PBMessage.GM_TalkEvent();
			ProtoReader.NoteObject(gM_TalkEvent3, source);
			instance = gM_TalkEvent3;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_Task_Finsh: field 1 as int64 and field 2 as uint32 are always written, and field 3
	/// only when the string is not null, so an empty string is still sent.
	/// </summary>
	private static void Write(global::PBMessage.GM_Task_Finsh instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_Task_Finsh))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Task_Finsh), type);
		}
		long m_TaskID = instance.m_TaskID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(m_TaskID, dest);
		uint m_FinshState = instance.m_FinshState;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(m_FinshState, dest);
		string m_TaskDescribe = instance.m_TaskDescribe;
		if (m_TaskDescribe != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(m_TaskDescribe, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_Task_Finsh fields 1 (int64), 2 (uint32) and 3 (string), keeping unknown fields as
	/// extension data.
	/// </summary>
	private static global::PBMessage.GM_Task_Finsh Read(global::PBMessage.GM_Task_Finsh instance, ProtoReader source)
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
						if (instance == null)
						{
							global::PBMessage.GM_Task_Finsh gM_Task_Finsh = new global::PBMessage.GM_Task_Finsh();
							ProtoReader.NoteObject(gM_Task_Finsh, source);
							instance = gM_Task_Finsh;
						}
						source.AppendExtensionData(instance);
					}
					else
					{
						if (instance == null)
						{
							global::PBMessage.GM_Task_Finsh gM_Task_Finsh2 = new global::PBMessage.GM_Task_Finsh();
							ProtoReader.NoteObject(gM_Task_Finsh2, source);
							instance = gM_Task_Finsh2;
						}
						string text = source.ReadString();
						if (text != null)
						{
							instance.m_TaskDescribe = text;
						}
					}
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_Task_Finsh gM_Task_Finsh3 = new global::PBMessage.GM_Task_Finsh();
						ProtoReader.NoteObject(gM_Task_Finsh3, source);
						instance = gM_Task_Finsh3;
					}
					instance.m_FinshState = source.ReadUInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_Task_Finsh gM_Task_Finsh4 = new global::PBMessage.GM_Task_Finsh();
					ProtoReader.NoteObject(gM_Task_Finsh4, source);
					instance = gM_Task_Finsh4;
				}
				instance.m_TaskID = source.ReadInt64();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_Task_Finsh gM_Task_Finsh5 = new global::PBMessage.GM_Task_Finsh();
			ProtoReader.NoteObject(gM_Task_Finsh5, source);
			instance = gM_Task_Finsh5;
		}
		return instance;
	}

	/// <summary>
	/// Writes both uint32 fields of GM_TaskGuide_Log unconditionally, zeros included.
	/// </summary>
	private static void Write(global::PBMessage.GM_TaskGuide_Log instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TaskGuide_Log))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskGuide_Log), type);
		}
		uint m_TaskID = instance.m_TaskID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(m_TaskID, dest);
		uint m_TaskState = instance.m_TaskState;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(m_TaskState, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TaskGuide_Log: field 1 fills m_TaskID, field 2 fills m_TaskState, and anything else
	/// is kept as extension data.
	/// </summary>
	private static global::PBMessage.GM_TaskGuide_Log Read(global::PBMessage.GM_TaskGuide_Log instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskGuide_Log gM_TaskGuide_Log = new global::PBMessage.GM_TaskGuide_Log();
						ProtoReader.NoteObject(gM_TaskGuide_Log, source);
						instance = gM_TaskGuide_Log;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskGuide_Log gM_TaskGuide_Log2 = new global::PBMessage.GM_TaskGuide_Log();
						ProtoReader.NoteObject(gM_TaskGuide_Log2, source);
						instance = gM_TaskGuide_Log2;
					}
					instance.m_TaskState = source.ReadUInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TaskGuide_Log gM_TaskGuide_Log3 = new global::PBMessage.GM_TaskGuide_Log();
					ProtoReader.NoteObject(gM_TaskGuide_Log3, source);
					instance = gM_TaskGuide_Log3;
				}
				instance.m_TaskID = source.ReadUInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TaskGuide_Log gM_TaskGuide_Log4 = new global::PBMessage.GM_TaskGuide_Log();
			ProtoReader.NoteObject(gM_TaskGuide_Log4, source);
			instance = gM_TaskGuide_Log4;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TaskOperation's two int32 fields unconditionally; under the protobuf varint rules
	/// a negative int32 such as -1 is sign-extended and takes ten bytes.
	/// </summary>
	private static void Write(global::PBMessage.GM_TaskOperation instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TaskOperation))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskOperation), type);
		}
		int taskid = instance.taskid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(taskid, dest);
		int position = instance.position;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(position, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TaskOperation: field 1 fills taskid, field 2 fills position.
	/// </summary>
	private static global::PBMessage.GM_TaskOperation Read(global::PBMessage.GM_TaskOperation instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskOperation gM_TaskOperation = new global::PBMessage.GM_TaskOperation();
						ProtoReader.NoteObject(gM_TaskOperation, source);
						instance = gM_TaskOperation;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskOperation gM_TaskOperation2 = new global::PBMessage.GM_TaskOperation();
						ProtoReader.NoteObject(gM_TaskOperation2, source);
						instance = gM_TaskOperation2;
					}
					instance.position = source.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TaskOperation gM_TaskOperation3 = new global::PBMessage.GM_TaskOperation();
					ProtoReader.NoteObject(gM_TaskOperation3, source);
					instance = gM_TaskOperation3;
				}
				instance.taskid = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TaskOperation gM_TaskOperation4 = new global::PBMessage.GM_TaskOperation();
			ProtoReader.NoteObject(gM_TaskOperation4, source);
			instance = gM_TaskOperation4;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TaskOperationResult's result as int32 field 1, always present.
	/// </summary>
	private static void Write(global::PBMessage.GM_TaskOperationResult instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TaskOperationResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskOperationResult), type);
		}
		int result = instance.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TaskOperationResult: field 1 fills result, other fields are kept as extension data.
	/// </summary>
	private static global::PBMessage.GM_TaskOperationResult Read(global::PBMessage.GM_TaskOperationResult instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					global::PBMessage.GM_TaskOperationResult gM_TaskOperationResult = new global::PBMessage.GM_TaskOperationResult();
					ProtoReader.NoteObject(gM_TaskOperationResult, source);
					instance = gM_TaskOperationResult;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TaskOperationResult gM_TaskOperationResult2 = new global::PBMessage.GM_TaskOperationResult();
					ProtoReader.NoteObject(gM_TaskOperationResult2, source);
					instance = gM_TaskOperationResult2;
				}
				instance.result = source.ReadInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TaskOperationResult gM_TaskOperationResult3 = new global::PBMessage.GM_TaskOperationResult();
			ProtoReader.NoteObject(gM_TaskOperationResult3, source);
			instance = gM_TaskOperationResult3;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TaskResult: m_byte is always written as uint32 field 1, while m_gmid is written as
	/// int64 field 2 only when non-zero.
	/// </summary>
	private static void Write(global::PBMessage.GM_TaskResult instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TaskResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskResult), type);
		}
		uint m_byte = instance.m_byte;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(m_byte, dest);
		long m_gmid = instance.m_gmid;
		// A zero m_gmid is left off the wire; Read then never touches the field, so the value
		// stays at the type's default.
		if (m_gmid != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(m_gmid, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TaskResult: field 1 fills m_byte and field 2 fills m_gmid.
	/// </summary>
	private static global::PBMessage.GM_TaskResult Read(global::PBMessage.GM_TaskResult instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskResult gM_TaskResult = new global::PBMessage.GM_TaskResult();
						ProtoReader.NoteObject(gM_TaskResult, source);
						instance = gM_TaskResult;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_TaskResult gM_TaskResult2 = new global::PBMessage.GM_TaskResult();
						ProtoReader.NoteObject(gM_TaskResult2, source);
						instance = gM_TaskResult2;
					}
					instance.m_gmid = source.ReadInt64();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TaskResult gM_TaskResult3 = new global::PBMessage.GM_TaskResult();
					ProtoReader.NoteObject(gM_TaskResult3, source);
					instance = gM_TaskResult3;
				}
				instance.m_byte = source.ReadUInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TaskResult gM_TaskResult4 = new global::PBMessage.GM_TaskResult();
			ProtoReader.NoteObject(gM_TaskResult4, source);
			instance = gM_TaskResult4;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TeamInfo fields 1 to 5 in order: two uint32 values, the players list as repeated
	/// nested messages, teamID as uint32, then teamLaderName.
	/// </summary>
	private static void Write(global::PBMessage.GM_TeamInfo instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TeamInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TeamInfo), type);
		}
		uint fbtypeID = instance.fbtypeID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(fbtypeID, dest);
		uint hardlevel = instance.hardlevel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(hardlevel, dest);
		List<global::PBMessage.GM_TeamPlayerInfo> players = instance.players;
		if (players != null)
		{
			// Each player gets its own field-3 header followed by a length-delimited sub-message;
			// a null players list writes nothing for field 3.
			foreach (global::PBMessage.GM_TeamPlayerInfo item in players)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem opens the length-delimited frame and EndSubItem closes it once the
				// nested Write has emitted the player's fields, so the two calls must stay paired
				// around it.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		uint num = instance.teamID;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(num, dest);
		string text = instance.teamLaderName;
		// Unlike other string fields here, teamLaderName is skipped when it is empty as well as
		// when null.
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TeamInfo fields 1 to 5, with field 3 read as a run of nested GM_TeamPlayerInfo
	/// messages.
	/// </summary>
	private static global::PBMessage.GM_TeamInfo Read(global::PBMessage.GM_TeamInfo instance, ProtoReader source)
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
								if (instance == null)
								{
									global::PBMessage.GM_TeamInfo gM_TeamInfo = new global::PBMessage.GM_TeamInfo();
									ProtoReader.NoteObject(gM_TeamInfo, source);
									instance = gM_TeamInfo;
								}
								source.AppendExtensionData(instance);
							}
							else
							{
								if (instance == null)
								{
									global::PBMessage.GM_TeamInfo gM_TeamInfo2 = new global::PBMessage.GM_TeamInfo();
									ProtoReader.NoteObject(gM_TeamInfo2, source);
									instance = gM_TeamInfo2;
								}
								string text = source.ReadString();
								if (text != null)
								{
									instance.teamLaderName = text;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								global::PBMessage.GM_TeamInfo gM_TeamInfo3 = new global::PBMessage.GM_TeamInfo();
								ProtoReader.NoteObject(gM_TeamInfo3, source);
								instance = gM_TeamInfo3;
							}
							instance.teamID = source.ReadUInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							global::PBMessage.GM_TeamInfo gM_TeamInfo4 = new global::PBMessage.GM_TeamInfo();
							ProtoReader.NoteObject(gM_TeamInfo4, source);
							instance = gM_TeamInfo4;
						}
						List<global::PBMessage.GM_TeamPlayerInfo> list = instance.players;
						if (list == null)
						{
							list = new List<global::PBMessage.GM_TeamPlayerInfo>();
						}
						// The field number (3) is captured so consecutive player entries are read
						// in one pass.
						int fieldNumber = source.FieldNumber;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(source);
							// Passing null makes the nested Read build a new GM_TeamPlayerInfo for
							// each element rather than merging into an existing one.
							global::PBMessage.GM_TeamPlayerInfo player = Read((global::PBMessage.GM_TeamPlayerInfo)null, source);
							ProtoReader.EndSubItem(token, source);
							list.Add(player);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_TeamInfo gM_TeamInfo5 = new global::PBMessage.GM_TeamInfo();
						ProtoReader.NoteObject(gM_TeamInfo5, source);
						instance = gM_TeamInfo5;
					}
					// hardlevel is read as uint32 to match the Variant encoding used by Write.
					instance.hardlevel = source.ReadUInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TeamInfo gM_TeamInfo6 = new global::PBMessage.GM_TeamInfo();
					ProtoReader.NoteObject(gM_TeamInfo6, source);
					instance = gM_TeamInfo6;
				}
				instance.fbtypeID = source.ReadUInt32();
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TeamInfo gM_TeamInfo7 = new global::PBMessage.GM_TeamInfo();
			ProtoReader.NoteObject(gM_TeamInfo7, source);
			instance = gM_TeamInfo7;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TeamList: each team as a nested message under field 1, then count as uint32 field
	/// 2.
	/// </summary>
	private static void Write(global::PBMessage.GM_TeamList instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TeamList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TeamList), type);
		}
		List<global::PBMessage.GM_TeamInfo> teaminfo = instance.teaminfo;
		if (teaminfo != null)
		{
			foreach (global::PBMessage.GM_TeamInfo item in teaminfo)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// count is written as stored on the instance; nothing here derives it from the length of
		// teaminfo.
		uint count = instance.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(count, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads GM_TeamList: field 1 is a run of nested GM_TeamInfo messages and field 2 fills count.
	/// </summary>
	private static global::PBMessage.GM_TeamList Read(global::PBMessage.GM_TeamList instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						global::PBMessage.GM_TeamList gM_TeamList = new global::PBMessage.GM_TeamList();
						ProtoReader.NoteObject(gM_TeamList, source);
						instance = gM_TeamList;
					}
					source.AppendExtensionData(instance);
				}
				else
				{
					if (instance == null)
					{
						global::PBMessage.GM_TeamList gM_TeamList2 = new global::PBMessage.GM_TeamList();
						ProtoReader.NoteObject(gM_TeamList2, source);
						instance = gM_TeamList2;
					}
					instance.count = source.ReadUInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					global::PBMessage.GM_TeamList gM_TeamList3 = new global::PBMessage.GM_TeamList();
					ProtoReader.NoteObject(gM_TeamList3, source);
					instance = gM_TeamList3;
				}
				List<global::PBMessage.GM_TeamInfo> list = instance.teaminfo;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_TeamInfo>();
				}
				// The field number (1) is captured so TryReadFieldHeader continues only while the
				// headers keep naming teaminfo.
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// A null instance makes the GM_TeamInfo Read create a new team object for each
					// element.
					global::PBMessage.GM_TeamInfo teamInfo = Read((global::PBMessage.GM_TeamInfo)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(teamInfo);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		if (instance == null)
		{
			global::PBMessage.GM_TeamList gM_TeamList4 = new global::PBMessage.GM_TeamList();
			ProtoReader.NoteObject(gM_TeamList4, source);
			instance = gM_TeamList4;
		}
		return instance;
	}

	/// <summary>
	/// Writes GM_TeamPlayerInfo fields 1 to 10 in ascending order. Most numeric fields are always
	/// written; name is written only when not null, and isRoot only when non-zero.
	/// </summary>
	private static void Write(global::PBMessage.GM_TeamPlayerInfo instance, ProtoWriter dest)
	{
		Type type = ((object)instance).GetType();
		if (type != typeof(global::PBMessage.GM_TeamPlayerInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TeamPlayerInfo), type);
		}
		uint roleID = instance.roleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(roleID, dest);
		uint level = instance.level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(level, dest);
		uint professionid = instance.professionid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(professionid, dest);
		string name = instance.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		uint tiredvalue = instance.tiredvalue;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(tiredvalue, dest);
		int equipId = instance.equipId;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(equipId, dest);
		List<int> fashionInfo = instance.fashionInfo;
		if (fashionInfo != null)
		{
			// fashionInfo is written unpacked, with one header per element; for the list 5, 7 the
			// output is tag 0x38 (field 7 shifted left three bits, wire type 0), then 5, then 0x38
			// again, then 7.
			foreach (int item in fashionInfo)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
		int combatValue = instance.combatValue;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(combatValue, dest);
		int num = instance.topfightData;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int num2 = instance.isRoot;
		// A zero isRoot is omitted, so a reader that finds no field 10 keeps the default value.
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
