/*
 * Converts a set of message types to and from the protocol buffer wire format, with one Write and
 * one Read overload per type, chosen by static overloading on the instance type. Each Write checks
 * the exact runtime type, then writes each field as a header and a value in ascending field-number
 * order. It nests message fields inside a length-prefixed sub-item and finishes by writing back
 * any unknown fields kept from an earlier read. Each Read loops over field headers until the
 * reader returns zero, dispatches on the field number, creates the instance lazily and stores
 * unrecognised fields as extension data. Nested reads and writes of GM_Forge_Equipment and
 * GM_Forge_EquipInfo call the overloads in this file, and each StartSubItem call must be paired
 * with its EndSubItem around them.
 */
using System;
using System.Collections.Generic;


public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes roleid as field 1 and each userKey string as its own field 2 entry. The instance must
	/// be non-null, because GetType on a null reference throws before anything is written.
	/// </summary>
	private static void Write(PBMessage.GM_ForbidTalkFriendList instance, ProtoBuf.ProtoWriter dest) {
		// An exact type match is required. A derived instance could carry members this method does
		// not write, so ThrowUnexpectedSubtype is raised instead of producing a partial message.
		if (((object)instance).GetType() != typeof(PBMessage.GM_ForbidTalkFriendList)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ForbidTalkFriendList), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.roleid;
			// roleid is written even when it is zero. The header packs the field number and wire
			// type into one varint, (1 << 3) | 0 = 8, so this field starts with the byte 0x08.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Worked value: roleid 300 becomes the varint bytes 0xAC 0x02. A negative Int32 is
			// sign-extended and takes ten bytes.
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			List<System.String> list = instance.userKey;
			// A null list writes nothing, and an empty list also writes nothing. The reader cannot
			// tell these two cases apart.
			if (list != null)
			{
				List<System.String> enumerator = list;
				foreach (System.String item in enumerator)
				{
					// Repeated strings are not packed. Every element gets its own header, (2 << 3)
					// | 2 = 0x12, followed by a length prefix and the UTF-8 bytes, so three keys
					// produce three field-2 records in list order.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(item, dest);
				}
			}
		}
		// Unknown fields captured by an earlier Read are written after the known ones. A message
		// that passes through this code therefore keeps fields it does not recognise.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fills the given instance, or a new one when it is null, until the current message or
	/// sub-message ends. It always returns a non-null object.
	/// </summary>
	private static PBMessage.GM_ForbidTalkFriendList Read(PBMessage.GM_ForbidTalkFriendList instance, ProtoBuf.ProtoReader source) {
		// ReadFieldHeader returns 0 at the end of the stream or at the boundary set by an
		// enclosing StartSubItem, and that ends the loop.
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					// The instance is created only when the first field arrives, and NoteObject
					// registers it with the reader. Every case repeats this step, so whichever
					// field comes first triggers it.
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_ForbidTalkFriendList(), source); }
					instance.roleid = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_ForbidTalkFriendList(), source); }
					List<System.String> list = instance.userKey;
					if (list == null) { list = new System.Collections.Generic.List<System.String>(); }
					// The current field number is saved so that TryReadFieldHeader consumes the
					// next header only when it is the same field. Three consecutive field-2
					// records are therefore read in one pass of the do loop, while a field-2
					// record that arrives after another field enters this case again.
					int num = source.FieldNumber;
					do
					{
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(num));
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_ForbidTalkFriendList(), source); }
					// Unrecognised field numbers are stored in the instance's extension data
					// instead of being discarded. The writer's AppendExtensionData later writes
					// them back out.
					source.AppendExtensionData(instance);
					break;
			}
		}
		// Input with no fields still yields a fresh instance, so callers never receive null.
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_ForbidTalkFriendList(), source); }
		return instance;
	}
	/// <summary>
	/// Writes equipgmid, type and typeid as fields 1 to 3. None of them is guarded, so zero values
	/// still appear on the wire.
	/// </summary>
	private static void Write(PBMessage.GM_Forge instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge), ((object)instance).GetType()); }
		{
			System.Int64 tmp = instance.equipgmid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// equipgmid is a 64-bit varint: values from 0 to 127 take one byte, and a negative
			// value takes ten.
			ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
		}
		{
			System.Int32 tmp = instance.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.typeid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge Read(PBMessage.GM_Forge instance, ProtoBuf.ProtoReader source) {
		// Fields may arrive in any order. A scalar field that appears twice overwrites the earlier
		// value, so the last one wins.
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge(), source); }
					instance.equipgmid = source.ReadInt64();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge(), source); }
					instance.type = source.ReadInt32();
					break;
				case 3:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge(), source); }
					instance.typeid = source.ReadInt32();
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge(), source); }
		return instance;
	}
	/// <summary>
	/// Writes type as field 1 and, when it is present, the nested equip message as field 2.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_Change instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_Change)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_Change), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			PBMessage.GM_Forge_Equipment reference = instance.equip;
			// A null equip is left out entirely rather than written as an empty sub-message.
			if (reference != null)
			{
				// Nested messages use the length-delimited wire type, so the header is (2 << 3) |
				// 2 = 0x12.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves room for the length prefix, and EndSubItem fills it in
				// once the nested Write has finished. The token ties the two calls together, so
				// they must stay paired around exactly one nested write.
				ProtoBuf.SubItemToken __pbn__subItemToken = ProtoBuf.ProtoWriter.StartSubItem(reference, dest);
				// This call resolves to the GM_Forge_Equipment overload in this file.
				Write(reference, dest);
				ProtoBuf.ProtoWriter.EndSubItem(__pbn__subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_Change Read(PBMessage.GM_Forge_Change instance, ProtoBuf.ProtoReader source) {
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Change(), source); }
					instance.type = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Change(), source); }
					// The existing equip is passed in, so an incoming sub-message merges into it
					// field by field instead of replacing it. When equip is null, the nested Read
					// creates a new instance.
					PBMessage.GM_Forge_Equipment reference1 = instance.equip;
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes, which makes the nested Read's loop stop at the sub-message boundary.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					PBMessage.GM_Forge_Equipment result = Read(reference1, source);
					// EndSubItem restores the outer limit. Without it, the outer loop would keep
					// reading as if it were still inside the sub-message.
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					PBMessage.GM_Forge_Equipment reference = result;
					// The nested Read never returns null, so this assignment always runs. It
					// changes the instance only when equip started out null.
					if (reference != null) { instance.equip = reference; }
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Change(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Change(), source); }
		return instance;
	}
	/// <summary>
	/// Writes seven fields: six Int32 values are always written, and rolename is written as field 5
	/// only when it is non-null.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_EquipInfo instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_EquipInfo)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_EquipInfo), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.rank;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.equipid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.roleid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.String tmp = instance.rolename;
			// A null rolename is left out, and the reader then leaves its own rolename unchanged.
			if (tmp != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.vip;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.profession;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_EquipInfo Read(PBMessage.GM_Forge_EquipInfo instance, ProtoBuf.ProtoReader source) {
		// This is the same header loop as the other readers, with seven known field numbers and
		// extension data for everything else.
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.rank = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.equipid = source.ReadInt32();
					break;
				case 3:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.level = source.ReadInt32();
					break;
				case 4:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.roleid = source.ReadInt32();
					break;
				case 5:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					System.String tmp = source.ReadString();
					// rolename is replaced only when ReadString gives a non-null result.
					if (tmp != null) { instance.rolename = tmp; }
					break;
				case 6:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.vip = source.ReadInt32();
					break;
				case 7:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					instance.profession = source.ReadInt32();
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_EquipInfo(), source); }
		return instance;
	}
	/// <summary>
	/// Writes the equipment record that GM_Forge_Change, GM_Forge_LookUp_Return and GM_Forge_Return
	/// nest inside themselves. All four of its fields are always written.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_Equipment instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_Equipment)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_Equipment), ((object)instance).GetType()); }
		{
			System.Int64 tmp = instance.equipgmid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
		}
		{
			System.Int32 tmp = instance.typeid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.wishvalue;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Called for top-level reads and from the nested reads of those three messages. In the nested
	/// case, the reader is already limited to the sub-message length.
	/// </summary>
	private static PBMessage.GM_Forge_Equipment Read(PBMessage.GM_Forge_Equipment instance, ProtoBuf.ProtoReader source) {
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
					instance.equipgmid = source.ReadInt64();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
					instance.typeid = source.ReadInt32();
					break;
				case 3:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
					instance.level = source.ReadInt32();
					break;
				case 4:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
					instance.wishvalue = source.ReadInt32();
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Equipment(), source); }
		return instance;
	}
	/// <summary>
	/// Writes peerroleid as field 1 and the 64-bit equipgmid as field 2, in that order.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_LookUp instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_LookUp)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_LookUp), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.peerroleid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int64 tmp = instance.equipgmid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_LookUp Read(PBMessage.GM_Forge_LookUp instance, ProtoBuf.ProtoReader source) {
		// Field 1 is read as Int32 and field 2 as Int64, matching the widths the writer uses.
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp(), source); }
					instance.peerroleid = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp(), source); }
					instance.equipgmid = source.ReadInt64();
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp(), source); }
		return instance;
	}
	/// <summary>
	/// The only known field is the nested equip at field 1, with header (1 &lt;&lt; 3) | 2 = 0x0A.
	/// When equip is null, only extension data is written, if there is any.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_LookUp_Return instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_LookUp_Return)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_LookUp_Return), ((object)instance).GetType()); }
		{
			PBMessage.GM_Forge_Equipment reference = instance.equip;
			if (reference != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken __pbn__subItemToken = ProtoBuf.ProtoWriter.StartSubItem(reference, dest);
				Write(reference, dest);
				ProtoBuf.ProtoWriter.EndSubItem(__pbn__subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_LookUp_Return Read(PBMessage.GM_Forge_LookUp_Return instance, ProtoBuf.ProtoReader source) {
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp_Return(), source); }
					PBMessage.GM_Forge_Equipment reference1 = instance.equip;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// A sub-message with an empty body still produces a non-null equip, because
					// the nested Read creates an instance when it finds no fields.
					PBMessage.GM_Forge_Equipment result = Read(reference1, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					PBMessage.GM_Forge_Equipment reference = result;
					if (reference != null) { instance.equip = reference; }
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp_Return(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_LookUp_Return(), source); }
		return instance;
	}
	/// <summary>
	/// Writes size as field 1 and each element of equipinfo as a separate length-delimited field 2,
	/// in list order.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_Rank instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_Rank)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_Rank), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.size;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			List<PBMessage.GM_Forge_EquipInfo> list = instance.equipinfo;
			if (list != null)
			{
				List<PBMessage.GM_Forge_EquipInfo> enumerator = list;
				foreach (PBMessage.GM_Forge_EquipInfo item in enumerator)
				{
					// Each element gets its own header and length prefix, so a list of two entries
					// yields two field-2 records. The size field is written independently and is
					// not derived from the list.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __pbn__subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__pbn__subItemToken, dest);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_Rank Read(PBMessage.GM_Forge_Rank instance, ProtoBuf.ProtoReader source) {
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Rank(), source); }
					instance.size = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Rank(), source); }
					List<PBMessage.GM_Forge_EquipInfo> list = instance.equipinfo;
					if (list == null) { list = new System.Collections.Generic.List<PBMessage.GM_Forge_EquipInfo>(); }
					int num = source.FieldNumber;
					do
					{
						List<PBMessage.GM_Forge_EquipInfo> obj = list;
						ProtoBuf.SubItemToken __pbn__subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read build a new GM_Forge_EquipInfo for
						// every element, so elements never merge into each other.
						PBMessage.GM_Forge_EquipInfo tmp = Read((PBMessage.GM_Forge_EquipInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(__pbn__subItemToken, source);
						obj.Add(tmp);
					}
					while (source.TryReadFieldHeader(num));
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Rank(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Rank(), source); }
		return instance;
	}
	/// <summary>
	/// Writes result as field 1 and the optional nested equipment as field 2.
	/// </summary>
	private static void Write(PBMessage.GM_Forge_Return instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Forge_Return)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Forge_Return), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			PBMessage.GM_Forge_Equipment reference = instance.equipment;
			if (reference != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken __pbn__subItemToken = ProtoBuf.ProtoWriter.StartSubItem(reference, dest);
				Write(reference, dest);
				ProtoBuf.ProtoWriter.EndSubItem(__pbn__subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static PBMessage.GM_Forge_Return Read(PBMessage.GM_Forge_Return instance, ProtoBuf.ProtoReader source) {
		for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0;)
		{
			switch (fieldNumber)
			{
				case 1:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Return(), source); }
					instance.result = source.ReadInt32();
					break;
				case 2:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Return(), source); }
					// This follows the same merge rule as GM_Forge_Change: incoming data is
					// applied to the existing equipment object when there is one.
					PBMessage.GM_Forge_Equipment reference1 = instance.equipment;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					PBMessage.GM_Forge_Equipment result = Read(reference1, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					PBMessage.GM_Forge_Equipment reference = result;
					if (reference != null) { instance.equipment = reference; }
					break;
				default:
					if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Return(), source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if (((object)instance) == null) { ProtoBuf.ProtoReader.NoteObject(instance = new PBMessage.GM_Forge_Return(), source); }
		return instance;
	}
	/// <summary>
	/// Unlike the other writers here, every field except id is skipped when it holds its default
	/// value. A friend with only id set therefore writes a single header and value, and readers
	/// written like the ones above leave such absent fields untouched.
	/// </summary>
	private static void Write(PBMessage.GM_Friend instance, ProtoBuf.ProtoWriter dest) {
		if (((object)instance).GetType() != typeof(PBMessage.GM_Friend)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Friend), ((object)instance).GetType()); }
		{
			System.Int32 tmp = instance.id;
			// id is always written, even when it is zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
		}
		{
			System.Int32 tmp = instance.title;
			// Zero is the default and is left out, while any other value, including a negative
			// one, is written. For example, title 0 writes nothing, and title 5 writes the bytes
			// 0x10 0x05.
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.String tmp = instance.name;
			// Both null and empty names are left out, so neither one reaches the wire as field 3.
			if (tmp != null && tmp != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.profession;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.level;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.experience;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.pvplevel;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.fight;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.flag;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.fb;
			if (tmp != default(System.Int32))
			{
				// Field numbers up to 15 fit in a one-byte header. Field 10 gives (10 << 3) | 0 =
				// 80 = 0x50.
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		{
			System.Int32 tmp = instance.vip;
			if (tmp != default(System.Int32))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
		}
		// Unknown fields held in the instance's extension data are written after all the known
		// fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
