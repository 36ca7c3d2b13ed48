/*
 * Converts game messages to and from the protocol buffer wire format with protobuf-net's
 * ProtoReader and ProtoWriter, one Write and one Read overload per message type. Each Write first
 * rejects subclasses, then emits the known fields in field-number order, and finally re-emits any
 * unknown fields kept on the object. Each Read loops over field headers until the reader reports
 * the end of the message or sub-item. It creates the target object lazily if none was passed in,
 * merges values into it, and keeps fields it does not recognise as extension data. Nested
 * messages, here a pet info and a list of skill holes, are read through StartSubItem/EndSubItem
 * pairs that call the matching overload recursively.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
		/// <summary>
		/// Fills an existing GM_NewPetPetInfoReturn, or a new one when null is passed, from the
		/// current message; field 1 is result and field 2 is the nested petinfo message.
		/// </summary>
		private static GM_NewPetPetInfoReturn Read(GM_NewPetPetInfoReturn gm_newpetpetinforeturn, ProtoReader r)
		{
			int num;
			// ReadFieldHeader yields 0 when the message or enclosing sub-item is exhausted, so any
			// positive value is a field number to dispatch on.
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// Creation is deferred until a field actually arrives, and NoteObject
					// registers the new instance with the reader before any of its fields are
					// assigned.
					if (gm_newpetpetinforeturn == null)
					{
						ProtoReader.NoteObject(gm_newpetpetinforeturn = new GM_NewPetPetInfoReturn(), r);
					}
					gm_newpetpetinforeturn.result = r.ReadInt32();
					break;
				case 2:
				{
					if (gm_newpetpetinforeturn == null)
					{
						ProtoReader.NoteObject(gm_newpetpetinforeturn = new GM_NewPetPetInfoReturn(), r);
					}
					// The current petinfo, possibly null, is handed to the GM_NewPetInfo overload
					// so a second occurrence of field 2 merges into the same nested object instead
					// of replacing it.
					GM_NewPetInfo gM_NewPetInfo = gm_newpetpetinforeturn.petinfo;
					// StartSubItem bounds the reader to the nested message's length; the
					// EndSubItem call that follows must use this token, or the outer loop would
					// resume at the wrong position.
					SubItemToken token = ProtoReader.StartSubItem(r);
					GM_NewPetInfo gM_NewPetInfo2 = Read(gM_NewPetInfo, r);
					ProtoReader.EndSubItem(token, r);
					GM_NewPetInfo gM_NewPetInfo3 = gM_NewPetInfo2;
					// If the nested read produces null, the previous petinfo reference is kept.
					if (gM_NewPetInfo3 != null)
					{
						gm_newpetpetinforeturn.petinfo = gM_NewPetInfo3;
					}
					break;
				}
				default:
					if (gm_newpetpetinforeturn == null)
					{
						ProtoReader.NoteObject(gm_newpetpetinforeturn = new GM_NewPetPetInfoReturn(), r);
					}
					// Unrecognised fields are stored on the object rather than skipped, so a later
					// Write can emit them again.
					r.AppendExtensionData(gm_newpetpetinforeturn);
					break;
				}
			}
			// An empty message never enters the loop, so this still returns a fresh registered
			// instance rather than null.
			if (gm_newpetpetinforeturn == null)
			{
				ProtoReader.NoteObject(gm_newpetpetinforeturn = new GM_NewPetPetInfoReturn(), r);
			}
			return gm_newpetpetinforeturn;
		}

		/// <summary>
		/// Serialises a GM_NewPetRename as field 1 gmid (int64 varint) and field 2 name
		/// (length-prefixed string).
		/// </summary>
		private static void Write(GM_NewPetRename gm_newpetrename, ProtoWriter w)
		{
			// Only the exact type is accepted; a derived instance throws instead of being written
			// with only the base fields.
			if (gm_newpetrename.GetType() != typeof(GM_NewPetRename))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewPetRename), gm_newpetrename.GetType());
			}
			// gmid is written even when it is 0; its header is (1 << 3) | 0 = 0x08 on the wire.
			long num = gm_newpetrename.gmid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt64(num, w);
			string text = gm_newpetrename.name;
			// A null name produces no field 2 at all, while an empty string is still written as a
			// zero-length field.
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, w);
				ProtoWriter.WriteString(text, w);
			}
			// Unknown fields captured by an earlier Read are written after the known ones.
			ProtoWriter.AppendExtensionData(gm_newpetrename, w);
		}

		/// <summary>
		/// Merges a GM_NewPetRename from the reader; when a field repeats, the last value read
		/// wins.
		/// </summary>
		private static GM_NewPetRename Read(GM_NewPetRename gm_newpetrename, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (gm_newpetrename == null)
					{
						ProtoReader.NoteObject(gm_newpetrename = new GM_NewPetRename(), r);
					}
					gm_newpetrename.gmid = r.ReadInt64();
					break;
				case 2:
				{
					if (gm_newpetrename == null)
					{
						ProtoReader.NoteObject(gm_newpetrename = new GM_NewPetRename(), r);
					}
					string text = r.ReadString();
					// A null string never overwrites a name the object already holds.
					if (text != null)
					{
						gm_newpetrename.name = text;
					}
					break;
				}
				default:
					if (gm_newpetrename == null)
					{
						ProtoReader.NoteObject(gm_newpetrename = new GM_NewPetRename(), r);
					}
					r.AppendExtensionData(gm_newpetrename);
					break;
				}
			}
			if (gm_newpetrename == null)
			{
				ProtoReader.NoteObject(gm_newpetrename = new GM_NewPetRename(), r);
			}
			return gm_newpetrename;
		}

		/// <summary>
		/// Writes result as field 1 unconditionally, so a 0 result is still present on the wire.
		/// </summary>
		private static void Write(GM_NewPetRenameReturn gm_newpetrenamereturn, ProtoWriter w)
		{
			if (gm_newpetrenamereturn.GetType() != typeof(GM_NewPetRenameReturn))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewPetRenameReturn), gm_newpetrenamereturn.GetType());
			}
			int num = gm_newpetrenamereturn.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			ProtoWriter.AppendExtensionData(gm_newpetrenamereturn, w);
		}

		/// <summary>
		/// Handles a single known field with an if instead of a switch; every other field number
		/// ends up in extension data.
		/// </summary>
		private static GM_NewPetRenameReturn Read(GM_NewPetRenameReturn gm_newpetrenamereturn, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (gm_newpetrenamereturn == null)
					{
						ProtoReader.NoteObject(gm_newpetrenamereturn = new GM_NewPetRenameReturn(), r);
					}
					r.AppendExtensionData(gm_newpetrenamereturn);
				}
				else
				{
					if (gm_newpetrenamereturn == null)
					{
						ProtoReader.NoteObject(gm_newpetrenamereturn = new GM_NewPetRenameReturn(), r);
					}
					gm_newpetrenamereturn.result = r.ReadInt32();
				}
			}
			if (gm_newpetrenamereturn == null)
			{
				ProtoReader.NoteObject(gm_newpetrenamereturn = new GM_NewPetRenameReturn(), r);
			}
			return gm_newpetrenamereturn;
		}

		/// <summary>
		/// Writes gmid as int64 field 1 and expid as int32 field 2, both always present even when
		/// zero.
		/// </summary>
		private static void Write(GM_NewPetUpLevel gm_newpetuplevel, ProtoWriter w)
		{
			if (gm_newpetuplevel.GetType() != typeof(GM_NewPetUpLevel))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewPetUpLevel), gm_newpetuplevel.GetType());
			}
			long num = gm_newpetuplevel.gmid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt64(num, w);
			int num2 = gm_newpetuplevel.expid;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
			ProtoWriter.WriteInt32(num2, w);
			ProtoWriter.AppendExtensionData(gm_newpetuplevel, w);
		}

		/// <summary>
		/// Reads gmid and expid into the target; fields missing from the input leave the existing
		/// values untouched.
		/// </summary>
		private static GM_NewPetUpLevel Read(GM_NewPetUpLevel gm_newpetuplevel, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (gm_newpetuplevel == null)
					{
						ProtoReader.NoteObject(gm_newpetuplevel = new GM_NewPetUpLevel(), r);
					}
					gm_newpetuplevel.gmid = r.ReadInt64();
					break;
				case 2:
					if (gm_newpetuplevel == null)
					{
						ProtoReader.NoteObject(gm_newpetuplevel = new GM_NewPetUpLevel(), r);
					}
					gm_newpetuplevel.expid = r.ReadInt32();
					break;
				default:
					if (gm_newpetuplevel == null)
					{
						ProtoReader.NoteObject(gm_newpetuplevel = new GM_NewPetUpLevel(), r);
					}
					r.AppendExtensionData(gm_newpetuplevel);
					break;
				}
			}
			if (gm_newpetuplevel == null)
			{
				ProtoReader.NoteObject(gm_newpetuplevel = new GM_NewPetUpLevel(), r);
			}
			return gm_newpetuplevel;
		}

		/// <summary>
		/// Same single-field layout as the rename reply: result always written as varint field 1.
		/// </summary>
		private static void Write(GM_NewPetUpLevelReturn gm_newpetuplevelreturn, ProtoWriter w)
		{
			if (gm_newpetuplevelreturn.GetType() != typeof(GM_NewPetUpLevelReturn))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewPetUpLevelReturn), gm_newpetuplevelreturn.GetType());
			}
			int num = gm_newpetuplevelreturn.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			ProtoWriter.AppendExtensionData(gm_newpetuplevelreturn, w);
		}

		/// <summary>
		/// Any field other than 1 is kept as extension data; an empty message still yields a new
		/// instance.
		/// </summary>
		private static GM_NewPetUpLevelReturn Read(GM_NewPetUpLevelReturn gm_newpetuplevelreturn, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (gm_newpetuplevelreturn == null)
					{
						ProtoReader.NoteObject(gm_newpetuplevelreturn = new GM_NewPetUpLevelReturn(), r);
					}
					r.AppendExtensionData(gm_newpetuplevelreturn);
				}
				else
				{
					if (gm_newpetuplevelreturn == null)
					{
						ProtoReader.NoteObject(gm_newpetuplevelreturn = new GM_NewPetUpLevelReturn(), r);
					}
					gm_newpetuplevelreturn.result = r.ReadInt32();
				}
			}
			if (gm_newpetuplevelreturn == null)
			{
				ProtoReader.NoteObject(gm_newpetuplevelreturn = new GM_NewPetUpLevelReturn(), r);
			}
			return gm_newpetuplevelreturn;
		}

		/// <summary>
		/// Writes seven string fields numbered 1 to 7, each only when it is non-null, so a message
		/// with every string null contains nothing but extension data.
		/// </summary>
		private static void Write(GM_NewPlaySceneInfo gm_newplaysceneinfo, ProtoWriter w)
		{
			if (gm_newplaysceneinfo.GetType() != typeof(GM_NewPlaySceneInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewPlaySceneInfo), gm_newplaysceneinfo.GetType());
			}
			// Each string uses WireType.String, a length prefix followed by the text bytes; field
			// 1's header is (1 << 3) | 2 = 0x0A.
			string text = gm_newplaysceneinfo.playModeltype;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, w);
				ProtoWriter.WriteString(text, w);
			}
			string text2 = gm_newplaysceneinfo.limitRange;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, w);
				ProtoWriter.WriteString(text2, w);
			}
			string text3 = gm_newplaysceneinfo.limitIntervalTime;
			if (text3 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, w);
				ProtoWriter.WriteString(text3, w);
			}
			string text4 = gm_newplaysceneinfo.limitLastTime;
			if (text4 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, w);
				ProtoWriter.WriteString(text4, w);
			}
			string text5 = gm_newplaysceneinfo.ghostIntervalTime;
			if (text5 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, w);
				ProtoWriter.WriteString(text5, w);
			}
			string text6 = gm_newplaysceneinfo.ghostLastTime;
			if (text6 != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, w);
				ProtoWriter.WriteString(text6, w);
			}
			string text7 = gm_newplaysceneinfo.limitSkill;
			if (text7 != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, w);
				ProtoWriter.WriteString(text7, w);
			}
			ProtoWriter.AppendExtensionData(gm_newplaysceneinfo, w);
		}

		/// <summary>
		/// Reads the seven string fields back; one that is absent or read as null keeps whatever
		/// value the target object already had.
		/// </summary>
		private static GM_NewPlaySceneInfo Read(GM_NewPlaySceneInfo gm_newplaysceneinfo, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text = r.ReadString();
					if (text != null)
					{
						gm_newplaysceneinfo.playModeltype = text;
					}
					break;
				}
				case 2:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text2 = r.ReadString();
					if (text2 != null)
					{
						gm_newplaysceneinfo.limitRange = text2;
					}
					break;
				}
				case 3:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text3 = r.ReadString();
					if (text3 != null)
					{
						gm_newplaysceneinfo.limitIntervalTime = text3;
					}
					break;
				}
				case 4:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text4 = r.ReadString();
					if (text4 != null)
					{
						gm_newplaysceneinfo.limitLastTime = text4;
					}
					break;
				}
				case 5:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text5 = r.ReadString();
					if (text5 != null)
					{
						gm_newplaysceneinfo.ghostIntervalTime = text5;
					}
					break;
				}
				case 6:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text6 = r.ReadString();
					if (text6 != null)
					{
						gm_newplaysceneinfo.ghostLastTime = text6;
					}
					break;
				}
				case 7:
				{
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					string text7 = r.ReadString();
					if (text7 != null)
					{
						gm_newplaysceneinfo.limitSkill = text7;
					}
					break;
				}
				default:
					if (gm_newplaysceneinfo == null)
					{
						ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
					}
					r.AppendExtensionData(gm_newplaysceneinfo);
					break;
				}
			}
			if (gm_newplaysceneinfo == null)
			{
				ProtoReader.NoteObject(gm_newplaysceneinfo = new GM_NewPlaySceneInfo(), r);
			}
			return gm_newplaysceneinfo;
		}

		/// <summary>
		/// Writes six int32 values as varint fields 1 to 6 in order, always, including zeros.
		/// </summary>
		private static void Write(GM_NewSkill gm_newskill, ProtoWriter w)
		{
			if (gm_newskill.GetType() != typeof(GM_NewSkill))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewSkill), gm_newskill.GetType());
			}
			// Per the protobuf varint rules a negative int32 such as -1 takes ten bytes on the
			// wire, while small positive values take one.
			int num = gm_newskill.skillid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			int num2 = gm_newskill.level;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
			ProtoWriter.WriteInt32(num2, w);
			int num3 = gm_newskill.skilltype;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
			ProtoWriter.WriteInt32(num3, w);
			int num4 = gm_newskill.canup;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, w);
			ProtoWriter.WriteInt32(num4, w);
			int num5 = gm_newskill.isunlock;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, w);
			ProtoWriter.WriteInt32(num5, w);
			int num6 = gm_newskill.needgold;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, w);
			ProtoWriter.WriteInt32(num6, w);
			ProtoWriter.AppendExtensionData(gm_newskill, w);
		}

		/// <summary>
		/// Each of fields 1 to 6 maps to one int property; a repeated field number overwrites the
		/// earlier value.
		/// </summary>
		private static GM_NewSkill Read(GM_NewSkill gm_newskill, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.skillid = r.ReadInt32();
					break;
				case 2:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.level = r.ReadInt32();
					break;
				case 3:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.skilltype = r.ReadInt32();
					break;
				case 4:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.canup = r.ReadInt32();
					break;
				case 5:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.isunlock = r.ReadInt32();
					break;
				case 6:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					gm_newskill.needgold = r.ReadInt32();
					break;
				default:
					if (gm_newskill == null)
					{
						ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
					}
					r.AppendExtensionData(gm_newskill);
					break;
				}
			}
			if (gm_newskill == null)
			{
				ProtoReader.NoteObject(gm_newskill = new GM_NewSkill(), r);
			}
			return gm_newskill;
		}

		/// <summary>
		/// Fields 1 to 3 are always written; field 4 gmid is the only optional one.
		/// </summary>
		private static void Write(GM_NewSkillHole gm_newskillhole, ProtoWriter w)
		{
			if (gm_newskillhole.GetType() != typeof(GM_NewSkillHole))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewSkillHole), gm_newskillhole.GetType());
			}
			int num = gm_newskillhole.holepos;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			int num2 = gm_newskillhole.holelock;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
			ProtoWriter.WriteInt32(num2, w);
			int num3 = gm_newskillhole.skillid;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
			ProtoWriter.WriteInt32(num3, w);
			long num4 = gm_newskillhole.gmid;
			// gmid is skipped when zero: a hole with gmid 0 serialises to fields 1, 2 and 3 only,
			// and reading that back leaves the target's gmid unchanged.
			if (num4 != 0L)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, w);
				ProtoWriter.WriteInt64(num4, w);
			}
			ProtoWriter.AppendExtensionData(gm_newskillhole, w);
		}

		/// <summary>
		/// Reads a single skill hole; this overload is also what the hole list calls for each
		/// element.
		/// </summary>
		private static GM_NewSkillHole Read(GM_NewSkillHole gm_newskillhole, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (gm_newskillhole == null)
					{
						ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
					}
					gm_newskillhole.holepos = r.ReadInt32();
					break;
				case 2:
					if (gm_newskillhole == null)
					{
						ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
					}
					gm_newskillhole.holelock = r.ReadInt32();
					break;
				case 3:
					if (gm_newskillhole == null)
					{
						ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
					}
					gm_newskillhole.skillid = r.ReadInt32();
					break;
				case 4:
					if (gm_newskillhole == null)
					{
						ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
					}
					gm_newskillhole.gmid = r.ReadInt64();
					break;
				default:
					if (gm_newskillhole == null)
					{
						ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
					}
					r.AppendExtensionData(gm_newskillhole);
					break;
				}
			}
			if (gm_newskillhole == null)
			{
				ProtoReader.NoteObject(gm_newskillhole = new GM_NewSkillHole(), r);
			}
			return gm_newskillhole;
		}

		/// <summary>
		/// Writes roleid and count as always-present fields, then each element of skillhole as its
		/// own field 3 sub-message.
		/// </summary>
		private static void Write(GM_NewSkillHoleList gm_newskillholelist, ProtoWriter w)
		{
			if (gm_newskillholelist.GetType() != typeof(GM_NewSkillHoleList))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewSkillHoleList), gm_newskillholelist.GetType());
			}
			int num = gm_newskillholelist.roleid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			// count is written from its own property and is not derived from the list's length.
			int num2 = gm_newskillholelist.count;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
			ProtoWriter.WriteInt32(num2, w);
			List<GM_NewSkillHole> list = gm_newskillholelist.skillhole;
			// A null list writes no field 3 and behaves the same as an empty list.
			if (list != null)
			{
				using (List<GM_NewSkillHole>.Enumerator enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						GM_NewSkillHole value = enumerator.Current;
						// Each element gets its own header, (3 << 3) | 2 = 0x1A, followed by a
						// length-prefixed body, so a list of three holes emits three field 3
						// entries.
						ProtoWriter.WriteFieldHeader(3, WireType.String, w);
						// StartSubItem reserves the length prefix; EndSubItem fills it in once the
						// nested Write has run, so the two calls must stay paired around it.
						SubItemToken token = ProtoWriter.StartSubItem(value, w);
						Write(value, w);
						ProtoWriter.EndSubItem(token, w);
					}
				}
			}
			ProtoWriter.AppendExtensionData(gm_newskillholelist, w);
		}

		/// <summary>
		/// Reads roleid, count and the repeated skillhole entries, appending to any list the target
		/// already holds.
		/// </summary>
		private static GM_NewSkillHoleList Read(GM_NewSkillHoleList gm_newskillholelist, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				int num2;
				List<GM_NewSkillHole> skillhole;
				SubItemToken token;
				GM_NewSkillHole item;
				List<GM_NewSkillHole> list;
				switch (num)
				{
				case 1:
					if (gm_newskillholelist == null)
					{
						ProtoReader.NoteObject(gm_newskillholelist = new GM_NewSkillHoleList(), r);
					}
					gm_newskillholelist.roleid = r.ReadInt32();
					break;
				case 2:
					if (gm_newskillholelist == null)
					{
						ProtoReader.NoteObject(gm_newskillholelist = new GM_NewSkillHoleList(), r);
					}
					gm_newskillholelist.count = r.ReadInt32();
					break;
				case 3:
					if (gm_newskillholelist == null)
					{
						ProtoReader.NoteObject(gm_newskillholelist = new GM_NewSkillHoleList(), r);
					}
					// An existing list is reused, so entries append to what is there; a new list
					// is created only when the property is null.
					list = (skillhole = gm_newskillholelist.skillhole);
					if (skillhole == null)
					{
						// The newly created list is only held in the local variables here; nothing
						// shown assigns it back to skillhole.
						skillhole = (list = new List<GM_NewSkillHole>());
					}
					// The current field number is captured so the loop below keeps consuming
					// elements only while the next header is also field 3.
					num2 = r.FieldNumber;
					do
					{
						list = skillhole;
						token = ProtoReader.StartSubItem(r);
						// Every element is read with null, so each entry becomes a new
						// GM_NewSkillHole rather than merging into an earlier one.
						item = Read((GM_NewSkillHole)null, r);
						ProtoReader.EndSubItem(token, r);
						list.Add(item);
					}
					while (r.TryReadFieldHeader(num2));
					break;
				default:
					if (gm_newskillholelist == null)
					{
						ProtoReader.NoteObject(gm_newskillholelist = new GM_NewSkillHoleList(), r);
					}
					r.AppendExtensionData(gm_newskillholelist);
					break;
				}
			}
			if (gm_newskillholelist == null)
			{
				ProtoReader.NoteObject(gm_newskillholelist = new GM_NewSkillHoleList(), r);
			}
			return gm_newskillholelist;
		}

		/// <summary>
		/// Writes skillid and skilllevel always, and pos as field 3 only when it is nonzero.
		/// </summary>
		private static void Write(GM_NewSkillNotify gm_newskillnotify, ProtoWriter w)
		{
			if (gm_newskillnotify.GetType() != typeof(GM_NewSkillNotify))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewSkillNotify), gm_newskillnotify.GetType());
			}
			int num = gm_newskillnotify.skillid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			int num2 = gm_newskillnotify.skilllevel;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
			ProtoWriter.WriteInt32(num2, w);
			int num3 = gm_newskillnotify.pos;
			// With pos 0 the message carries just fields 1 and 2, so a reader cannot distinguish 0
			// from pos being absent.
			if (num3 != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
				ProtoWriter.WriteInt32(num3, w);
			}
			ProtoWriter.AppendExtensionData(gm_newskillnotify, w);
		}

		/// <summary>
		/// Reads the three notification fields; when field 3 is absent, pos on the target object is
		/// left untouched.
		/// </summary>
		private static GM_NewSkillNotify Read(GM_NewSkillNotify gm_newskillnotify, ProtoReader r)
		{
			int num;
			while ((num = r.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (gm_newskillnotify == null)
					{
						ProtoReader.NoteObject(gm_newskillnotify = new GM_NewSkillNotify(), r);
					}
					gm_newskillnotify.skillid = r.ReadInt32();
					break;
				case 2:
					if (gm_newskillnotify == null)
					{
						ProtoReader.NoteObject(gm_newskillnotify = new GM_NewSkillNotify(), r);
					}
					gm_newskillnotify.skilllevel = r.ReadInt32();
					break;
				case 3:
					if (gm_newskillnotify == null)
					{
						ProtoReader.NoteObject(gm_newskillnotify = new GM_NewSkillNotify(), r);
					}
					gm_newskillnotify.pos = r.ReadInt32();
					break;
				default:
					if (gm_newskillnotify == null)
					{
						ProtoReader.NoteObject(gm_newskillnotify = new GM_NewSkillNotify(), r);
					}
					r.AppendExtensionData(gm_newskillnotify);
					break;
				}
			}
			if (gm_newskillnotify == null)
			{
				ProtoReader.NoteObject(gm_newskillnotify = new GM_NewSkillNotify(), r);
			}
			return gm_newskillnotify;
		}

		/// <summary>
		/// Writes the upgrade request's single skillid as varint field 1, always present, followed
		/// by any kept extension data.
		/// </summary>
		private static void Write(GM_NewSkillUpgrade_Request gm_newskillupgrade_request, ProtoWriter w)
		{
			if (gm_newskillupgrade_request.GetType() != typeof(GM_NewSkillUpgrade_Request))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GM_NewSkillUpgrade_Request), gm_newskillupgrade_request.GetType());
			}
			int num = gm_newskillupgrade_request.skillid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
			ProtoWriter.WriteInt32(num, w);
			ProtoWriter.AppendExtensionData(gm_newskillupgrade_request, w);
		}
}
