/*
 * Hand-written protobuf-net routines that turn several message classes into protocol-buffer bytes
 * and back, as part of a partial TypeModel. Each Write emits the class's fields in ascending
 * field-number order, as varints for numbers and booleans and as length-delimited payloads for
 * strings and nested messages, and then replays any stored unknown fields. Each Read loops over
 * field headers until the reader reports zero, creates the target instance lazily, and routes
 * unrecognised field numbers into extension data. Nested lists are written as repeated
 * length-delimited sub-items that call the Write or Read overload for the element type, so
 * overloads reach one another through these sub-item calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// All five int fields go out unconditionally, even when zero, as varints under field numbers 1
	/// to 5. Because they are written as int32, a negative value such as m_days = -1 is
	/// sign-extended and takes ten bytes on the wire, while 5 takes one byte.
	/// </summary>
	private static void Write(PBMessage.GM_SignObject value, ProtoWriter dest)
	
{
		// Only the exact class is accepted: a subclass instance throws here, because this routine
		// knows only the base class's fields and would silently drop the rest.
		if (value.GetType() != typeof(PBMessage.GM_SignObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SignObject), value.GetType());
		// m_days
		int days = value.m_days;
		// The header must precede its value; swapping these two calls would produce bytes a reader
		// cannot parse.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(days, dest);
		// m_objid
		int objId = value.m_objid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(objId, dest);
		// m_ojbcount
		int objCount = value.m_ojbcount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(objCount, dest);
		// m_viplv
		int vipLevel = value.m_viplv;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(vipLevel, dest);
		// m_times
		int times = value.m_times;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(times, dest);
		// Unknown fields captured by an earlier Read are written back after the known ones, so a
		// message passed through this code keeps fields it does not understand.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// A non-null value means merge: each field found in the stream overwrites that member, and
	/// members absent from the stream keep their current values. The loop stops when
	/// ReadFieldHeader returns 0, which happens at the end of the message or of the enclosing
	/// sub-item.
	/// </summary>
	private static PBMessage.GM_SignObject Read(PBMessage.GM_SignObject value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // m_days
					// The instance is created only when the first field arrives, and NoteObject
					// registers it with the reader before any member is filled, which matters when
					// the reader tracks object references.
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					int days = dest.ReadInt32();
					value.m_days = days;
					break; }
				case 2: {  // m_objid
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					int objId = dest.ReadInt32();
					value.m_objid = objId;
					break; }
				case 3: {  // m_ojbcount
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					int objCount = dest.ReadInt32();
					value.m_ojbcount = objCount;
					break; }
				case 4: {  // m_viplv
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					int vipLevel = dest.ReadInt32();
					value.m_viplv = vipLevel;
					break; }
				case 5: {  // m_times
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					int times = dest.ReadInt32();
					value.m_times = times;
					break; }
				// Field numbers other than 1 to 5 do not raise an error; AppendExtensionData
				// consumes that field's payload and stores it on the instance for later
				// re-emission.
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		// An empty message still yields a fresh default instance, so callers never receive null
		// from this method.
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignObject(), dest);
		return value;
	}
	/// <summary>
	/// Same pattern with a single int field; currentDegree is always written, so a zero value still
	/// costs two bytes (header plus a one-byte varint).
	/// </summary>
	private static void Write(PBMessage.GM_SignResult value, ProtoWriter dest)
	
{
		if (value.GetType() != typeof(PBMessage.GM_SignResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SignResult), value.GetType());
		// currentDegree
		int currentDegree = value.currentDegree;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(currentDegree, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Field 1 overwrites currentDegree; any other number goes to extension data; an empty payload
	/// returns a new default instance.
	/// </summary>
	private static PBMessage.GM_SignResult Read(PBMessage.GM_SignResult value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // currentDegree
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignResult(), dest);
					int currentDegree = dest.ReadInt32();
					value.currentDegree = currentDegree;
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignResult(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SignResult(), dest);
		return value;
	}
	/// <summary>
	/// Combines a varint, an optional string and a repeated nested message in one routine.
	/// </summary>
	private static void Write(PBMessage.GM_Simple value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_Simple)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Simple), value.GetType());
		// giftbagid
		int giftBagId = value.giftbagid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(giftBagId, dest);
		// giftbagname
		string giftBagName = value.giftbagname;
		// A null name writes nothing, while an empty string is still written as field 2 with a
		// zero length, so the two cases stay distinct on the wire.
		if (giftBagName != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(giftBagName, dest);
		}
		// objlist
		List<PBMessage.GM_DayObject> objList = value.objlist;
		// A null list and an empty list both produce no bytes for field 3. A list of three items
		// produces three separate field-3 entries, each holding one length-prefixed GM_DayObject.
		if (objList != null)
		{
			for (List<PBMessage.GM_DayObject>.Enumerator enumerator = objList.GetEnumerator(); enumerator.MoveNext();)
			{
				PBMessage.GM_DayObject item = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem opens a length-delimited region whose length is only known once the
				// nested Write finishes; EndSubItem with the same token closes it. Every Start
				// needs its matching End, or the output is corrupt.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	private static PBMessage.GM_Simple Read(PBMessage.GM_Simple value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // giftbagid
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_Simple(), dest);
					int giftBagId = dest.ReadInt32();
					value.giftbagid = giftBagId;
					break; }
				case 2: {  // giftbagname
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_Simple(), dest);
					// A string read for field 2 replaces any earlier name; repeated field-2
					// entries leave the last one.
					string giftBagName = dest.ReadString();
					if (giftBagName != null) value.giftbagname = giftBagName;
					break; }
				case 3: {  // objlist
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_Simple(), dest);
					List<PBMessage.GM_DayObject> list = value.objlist;
					if (list == null) list = new List<PBMessage.GM_DayObject>();
					// The current field number is kept so the inner loop can swallow consecutive
					// entries of the same repeated field without going back to the outer switch.
					int fieldNumber = dest.FieldNumber;
					do
					{
						List<PBMessage.GM_DayObject> target = list;
						SubItemToken token = ProtoReader.StartSubItem(dest);
						// Passing null makes the nested Read build a new element for each entry
						// instead of merging into an existing one.
						PBMessage.GM_DayObject item = PBMessageSerializer.Read((PBMessage.GM_DayObject)null, dest);
						ProtoReader.EndSubItem(token, dest);
						target.Add(item);
					}
					while (dest.TryReadFieldHeader(fieldNumber));
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_Simple(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_Simple(), dest);
		return value;
	}
	/// <summary>
	/// Unlike the other routines, exchangeobject and day are skipped when zero, while id, mount and
	/// kindid are always written. With day = 0, no field-5 bytes appear, and a reader keeps its
	/// default or prior value for that member.
	/// </summary>
	private static void Write(PBMessage.GM_SingleBuy value, ProtoWriter dest)
	
{
		if (value.GetType() != typeof(PBMessage.GM_SingleBuy)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SingleBuy), value.GetType());
		// exchangeobject
		uint exchangeObject = value.exchangeobject;
		// Zero is the protobuf default for uint, so leaving it out costs nothing for a reader that
		// starts from a fresh instance.
		if (exchangeObject != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(exchangeObject, dest);
		}
		// id
		uint id = value.id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(id, dest);
		// mount
		int mount = value.mount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(mount, dest);
		// kindid
		int kindId = value.kindid;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(kindId, dest);
		// day
		uint day = value.day;
		if (day != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(day, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Fields 1, 2 and 5 are read as unsigned varints and fields 3 and 4 as signed, matching the
	/// types used by the Write above; reading with a different width or sign would misinterpret
	/// large values.
	/// </summary>
	private static PBMessage.GM_SingleBuy Read(PBMessage.GM_SingleBuy value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // exchangeobject
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					uint exchangeObject = dest.ReadUInt32();
					value.exchangeobject = exchangeObject;
					break; }
				case 2: {  // id
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					uint id = dest.ReadUInt32();
					value.id = id;
					break; }
				case 3: {  // mount
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					int mount = dest.ReadInt32();
					value.mount = mount;
					break; }
				case 4: {  // kindid
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					int kindId = dest.ReadInt32();
					value.kindid = kindId;
					break; }
				case 5: {  // day
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					uint day = dest.ReadUInt32();
					value.day = day;
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleBuy(), dest);
		return value;
	}
	/// <summary>
	/// Writes the role id, then each element of singles as its own length-delimited field-2 entry.
	/// </summary>
	private static void Write(PBMessage.GM_SingleList value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_SingleList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SingleList), value.GetType());
		// roleId
		int roleId = value.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleId, dest);
		// singles
		List<PBMessage.GM_Singles> singles = value.singles;
		if (singles != null)
		{
			for (List<PBMessage.GM_Singles>.Enumerator enumerator = singles.GetEnumerator(); enumerator.MoveNext();)
			{
				PBMessage.GM_Singles item = enumerator.Current;
				// Every element repeats the field-2 header; nothing on the wire records the
				// element count beyond the number of entries.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Field 1 overwrites roleId; consecutive field-2 entries are collected by the inner loop
	/// below, and unknown numbers go to extension data.
	/// </summary>
	private static PBMessage.GM_SingleList Read(PBMessage.GM_SingleList value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // roleId
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleList(), dest);
					int roleId = dest.ReadInt32();
					value.roleId = roleId;
					break; }
				case 2: {  // singles
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleList(), dest);
					List<PBMessage.GM_Singles> list = value.singles;
					if (list == null) list = new List<PBMessage.GM_Singles>();
					// Captured so TryReadFieldHeader can keep consuming field-2 entries while they
					// stay adjacent in the stream.
					int fieldNumber = dest.FieldNumber;
					do
					{
						List<PBMessage.GM_Singles> target = list;
						SubItemToken token = ProtoReader.StartSubItem(dest);
						// Each element is decoded inside its own sub-item bounds, so the nested
						// Read stops at the element's end and not at the parent's.
						PBMessage.GM_Singles item = PBMessageSerializer.Read((PBMessage.GM_Singles)null, dest);
						ProtoReader.EndSubItem(token, dest);
						target.Add(item);
					}
					while (dest.TryReadFieldHeader(fieldNumber));
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleList(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleList(), dest);
		return value;
	}
	/// <summary>
	/// Most members are uint and go out as unsigned varints, so large values never sign-extend to
	/// ten bytes; the name string is the only conditional field.
	/// </summary>
	private static void Write(PBMessage.GM_SinglePlayer value, ProtoWriter dest)
	
{
		if (value.GetType() != typeof(PBMessage.GM_SinglePlayer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SinglePlayer), value.GetType());
		// teamtype
		uint teamType = value.teamtype;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(teamType, dest);
		// name
		string name = value.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		// profession
		uint profession = value.profession;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(profession, dest);
		// level
		uint level = value.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(level, dest);
		// kill
		uint kill = value.kill;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(kill, dest);
		// ismaster
		bool isMaster = value.ismaster;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		// Booleans are encoded as a one-byte varint, 0 or 1.
		ProtoWriter.WriteBoolean(isMaster, dest);
		// roleID
		uint roleId = value.roleID;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(roleId, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Seven known fields, read with the same signedness the Write above uses; ReadBoolean maps the
	/// varint back to false or true.
	/// </summary>
	private static PBMessage.GM_SinglePlayer Read(PBMessage.GM_SinglePlayer value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // teamtype
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					uint teamType = dest.ReadUInt32();
					value.teamtype = teamType;
					break; }
				case 2: {  // name
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					string name = dest.ReadString();
					// Keeps the previous name if the reader yields null for this field.
					if (name != null) value.name = name;
					break; }
				case 3: {  // profession
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					uint profession = dest.ReadUInt32();
					value.profession = profession;
					break; }
				case 4: {  // level
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					uint level = dest.ReadUInt32();
					value.level = level;
					break; }
				case 5: {  // kill
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					uint kill = dest.ReadUInt32();
					value.kill = kill;
					break; }
				case 6: {  // ismaster
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					bool isMaster = dest.ReadBoolean();
					value.ismaster = isMaster;
					break; }
				case 7: {  // roleID
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					uint roleId = dest.ReadUInt32();
					value.roleID = roleId;
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayer(), dest);
		return value;
	}
	/// <summary>
	/// Same layout as the previous message type but with int members, so a negative score or level
	/// is written as a ten-byte varint.
	/// </summary>
	private static void Write(PBMessage.GM_SinglePlayerInfo value, ProtoWriter dest)
	
{
		if (value.GetType() != typeof(PBMessage.GM_SinglePlayerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SinglePlayerInfo), value.GetType());
		// roleID
		int roleId = value.roleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleId, dest);
		// name
		string name = value.name;
		// A null name writes nothing; all numeric fields are written even when zero.
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		// proffession
		int profession = value.proffession;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(profession, dest);
		// level
		int level = value.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(level, dest);
		// score
		int score = value.score;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(score, dest);
		// expgod
		int expGot = value.expgod;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(expGot, dest);
		// goldgot
		int goldGot = value.goldgot;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(goldGot, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Fields 1 and 3 to 7 are read as int32 and field 2 as a string; members absent from the
	/// stream stay at their prior or default values.
	/// </summary>
	private static PBMessage.GM_SinglePlayerInfo Read(PBMessage.GM_SinglePlayerInfo value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // roleID
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int roleId = dest.ReadInt32();
					value.roleID = roleId;
					break; }
				case 2: {  // name
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					string name = dest.ReadString();
					if (name != null) value.name = name;
					break; }
				case 3: {  // proffession
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int profession = dest.ReadInt32();
					value.proffession = profession;
					break; }
				case 4: {  // level
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int level = dest.ReadInt32();
					value.level = level;
					break; }
				case 5: {  // score
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int score = dest.ReadInt32();
					value.score = score;
					break; }
				case 6: {  // expgod
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int expGot = dest.ReadInt32();
					value.expgod = expGot;
					break; }
				case 7: {  // goldgot
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					int goldGot = dest.ReadInt32();
					value.goldgot = goldGot;
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SinglePlayerInfo(), dest);
		return value;
	}
	/// <summary>
	/// Two uint fields are always written, in the order result then id, under field numbers 1 and
	/// 2.
	/// </summary>
	private static void Write(PBMessage.GM_SingleResult value, ProtoWriter dest)
	
{
		if (value.GetType() != typeof(PBMessage.GM_SingleResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SingleResult), value.GetType());
		// m_result
		uint result = value.m_result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(result, dest);
		// id
		uint id = value.id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(id, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the two unsigned fields; anything else is preserved as extension data on the instance.
	/// </summary>
	private static PBMessage.GM_SingleResult Read(PBMessage.GM_SingleResult value, ProtoReader dest)
	{
		int num;
		while ((num = dest.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1: {  // m_result
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleResult(), dest);
					uint result = dest.ReadUInt32();
					value.m_result = result;
					break; }
				case 2: {  // id
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleResult(), dest);
					uint id = dest.ReadUInt32();
					value.id = id;
					break; }
				default:
					if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleResult(), dest);
					dest.AppendExtensionData(value);
					break;
			}
		}
		if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new PBMessage.GM_SingleResult(), dest);
		return value;
	}
	/// <summary>
	/// Writes isEmpty as a signed varint, then each durability entry as a length-delimited field-2
	/// sub-item encoded by the GM_Durability overload.
	/// </summary>
	private static void Write(PBMessage.GM_SingleReturn value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_SingleReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SingleReturn), value.GetType());
		// isEmpty
		int isEmpty = value.isEmpty;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(isEmpty, dest);
		// durabilitys
		List<PBMessage.GM_Durability> durabilities = value.durabilitys;
		// As with the other lists, null and empty both write nothing for field 2, so the two cases
		// look the same to a reader.
		if (durabilities != null)
		{
			for (List<PBMessage.GM_Durability>.Enumerator enumerator = durabilities.GetEnumerator(); enumerator.MoveNext();)
			{
				PBMessage.GM_Durability item = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// The token pairs this start with the EndSubItem just below, which fills in the
				// length prefix once the nested Write has finished.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data goes last, after all known fields, in the same way as every other Write
		// here.
		ProtoWriter.AppendExtensionData(value, dest);
	}

}
