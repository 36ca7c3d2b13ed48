/*
 * Serializes and deserializes a run of PBMessage types in protobuf wire format, with a static
 * Write and Read overload for each type on this partial TypeModel subclass. Write rejects
 * subclasses and emits fields in ascending field-number order. It recurses into nested messages
 * through the overload for the element type, between StartSubItem and EndSubItem, and ends by
 * writing back any retained unknown fields. Read loops over field headers until the reader reports
 * none left, creating the target object on the first field, registering it with NoteObject, and
 * storing unrecognised field numbers as extension data so a later Write can emit them again. Each
 * StartSubItem must be closed with the token it returned before the next sibling field is handled.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Encodes a GM_AllPresent. A null or empty ranks list writes no bytes for field 1, so the
	/// output can be empty apart from extension data.
	/// </summary>
	private static void Write(PBMessage.GM_AllPresent obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted, and a subclass instance throws here, because the fields
		// written below are exactly those of the declared type.
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AllPresent)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllPresent), ((object)obj).GetType());
		List<PBMessage.GM_GangPresentRank> list = obj.ranks;
		if (list == null)
		{
		}
		else
		{
			List<PBMessage.GM_GangPresentRank>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				PBMessage.GM_GangPresentRank subValue;
				while (enumerator.MoveNext())
				{
					subValue = enumerator.Current;
					// Each element is a separate length-delimited record under field 1, with tag
					// byte 0x0A ((1 << 3) | 2). Three ranks produce three headers, not one packed
					// block.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter _protoWriter = dest;
					PBMessage.GM_GangPresentRank _param = subValue;
					// StartSubItem opens the length-delimited record. The token it returns must
					// reach the matching EndSubItem after the nested Write, or the record is never
					// completed.
					SubItemToken _stoken = ProtoWriter.StartSubItem(_param, _protoWriter);
					Write(subValue, dest);
					ProtoWriter.EndSubItem(_stoken, _protoWriter);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		PBMessage.GM_AllPresent _param2 = obj;
		ProtoWriter _protoWriter2 = dest;
		// Unknown fields captured when this object was read are written after the known ones, so a
		// round trip keeps data this schema does not name.
		ProtoWriter.AppendExtensionData(_param2, _protoWriter2);
	}
	/// <summary>
	/// Rebuilds a GM_AllPresent from the reader. obj may be null, and the caller gets back the
	/// instance that was filled, which is a new one when obj was null.
	/// </summary>
	private static PBMessage.GM_AllPresent Read(PBMessage.GM_AllPresent obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			// ReadFieldHeader returns zero or less at the end of the current message or sub-item,
			// and that is the only way out of this loop.
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				// The object is created only when a field arrives. NoteObject registers it with
				// the reader before its fields are filled, which protobuf-net uses for reference
				// tracking.
				if (obj == null)
				{
					GM_AllPresent _tmp = new GM_AllPresent();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				List<PBMessage.GM_GangPresentRank> list = obj.ranks;
				if (list == null)
				{
					list = new List<PBMessage.GM_GangPresentRank>();
				}
				// Consecutive records with the same field number are consumed in one pass.
				// TryReadFieldHeader advances only when the next header is field 1 again;
				// otherwise it leaves that header for the outer loop.
				int num = source.FieldNumber;
				do
				{
					List<PBMessage.GM_GangPresentRank> _1 = list;
					ProtoReader _tmp2 = source;
					SubItemToken token = ProtoReader.StartSubItem(_tmp2);
					// Null is passed as the starting instance, so each record is read fresh rather
					// than merged into an existing element.
					PBMessage.GM_GangPresentRank val = Read((PBMessage.GM_GangPresentRank)null, source);
					ProtoReader.EndSubItem(token, _tmp2);
					_1.Add(val);
				}
				while (source.TryReadFieldHeader(num));
			}
			else
			{
				if (obj == null)
				{
					GM_AllPresent _tmp3 = new GM_AllPresent();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				// Any field number other than 1 is kept as extension data on obj rather than
				// discarded, which feeds the AppendExtensionData call in Write.
				source.AppendExtensionData(obj);
			}
		}
		// An empty message, or a sub-item of length zero, yields no headers at all, and this still
		// returns a new, registered instance rather than null.
		if (obj == null)
		{
			GM_AllPresent _tmp4 = new GM_AllPresent();
			ProtoReader.NoteObject(_tmp4, source);
			obj = _tmp4;
		}
		return obj;
	}
	/// <summary>
	/// Encodes a GM_AllRiseData, writing riseLv as field 1 and then each datas entry as a nested
	/// field-2 record.
	/// </summary>
	private static void Write(PBMessage.GM_AllRiseData obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AllRiseData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllRiseData), ((object)obj).GetType());
		// riseLv is written even when it is 0, so field 1 is always present. A value of 3 encodes
		// as 0x08 0x03, while a negative value takes ten bytes under standard int32 varint
		// encoding.
		int val = obj.riseLv;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		List<PBMessage.GM_RiseData> list = obj.datas;
		if (list == null)
		{
		}
		else
		{
			List<PBMessage.GM_RiseData>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				PBMessage.GM_RiseData subValue;
				while (enumerator.MoveNext())
				{
					subValue = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter _protoWriter = dest;
					PBMessage.GM_RiseData _param = subValue;
					SubItemToken _stoken = ProtoWriter.StartSubItem(_param, _protoWriter);
					Write(subValue, dest);
					ProtoWriter.EndSubItem(_stoken, _protoWriter);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		PBMessage.GM_AllRiseData _param2 = obj;
		ProtoWriter _protoWriter2 = dest;
		ProtoWriter.AppendExtensionData(_param2, _protoWriter2);
	}
	/// <summary>
	/// Decodes GM_AllRiseData with the same lazy creation and extension-data handling as the
	/// GM_AllPresent reader, plus a scalar branch for field 1.
	/// </summary>
	private static PBMessage.GM_AllRiseData Read(PBMessage.GM_AllRiseData obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AllRiseData _tmp = new GM_AllRiseData();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				// If field 1 appears more than once, the last value read wins, since each
				// occurrence overwrites riseLv.
				int num = source.ReadInt32();
				obj.riseLv = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AllRiseData _tmp2 = new GM_AllRiseData();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				List<PBMessage.GM_RiseData> list = obj.datas;
				if (list == null)
				{
					list = new List<PBMessage.GM_RiseData>();
				}
				// This loop groups only adjacent field-2 records. Field-2 records separated by
				// another field are picked up on a later pass of the outer loop.
				int num = source.FieldNumber;
				do
				{
					List<PBMessage.GM_RiseData> _1 = list;
					ProtoReader _tmp3 = source;
					SubItemToken token = ProtoReader.StartSubItem(_tmp3);
					PBMessage.GM_RiseData val = Read((PBMessage.GM_RiseData)null, source);
					ProtoReader.EndSubItem(token, _tmp3);
					_1.Add(val);
				}
				while (source.TryReadFieldHeader(num));
			}
			else
			{
				if (obj == null)
				{
					GM_AllRiseData _tmp4 = new GM_AllRiseData();
					ProtoReader.NoteObject(_tmp4, source);
					obj = _tmp4;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AllRiseData _tmp5 = new GM_AllRiseData();
			ProtoReader.NoteObject(_tmp5, source);
			obj = _tmp5;
		}
		return obj;
	}
	/// <summary>
	/// Encodes GM_AllRoleSuitInfo: roleid always as field 1, then each suit entry as a
	/// length-delimited field-2 record. A null suit list adds nothing.
	/// </summary>
	private static void Write(PBMessage.GM_AllRoleSuitInfo obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AllRoleSuitInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AllRoleSuitInfo), ((object)obj).GetType());
		int val = obj.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		List<PBMessage.GM_RoleSuitItem> list = obj.suit;
		if (list == null)
		{
		}
		else
		{
			List<PBMessage.GM_RoleSuitItem>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				PBMessage.GM_RoleSuitItem subValue;
				while (enumerator.MoveNext())
				{
					subValue = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter _protoWriter = dest;
					PBMessage.GM_RoleSuitItem _param = subValue;
					SubItemToken _stoken = ProtoWriter.StartSubItem(_param, _protoWriter);
					Write(subValue, dest);
					ProtoWriter.EndSubItem(_stoken, _protoWriter);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		PBMessage.GM_AllRoleSuitInfo _param2 = obj;
		ProtoWriter _protoWriter2 = dest;
		ProtoWriter.AppendExtensionData(_param2, _protoWriter2);
	}
	/// <summary>
	/// Reads the same field numbers the writer above emits, so renumbering a field in one method
	/// without the other breaks round trips.
	/// </summary>
	private static PBMessage.GM_AllRoleSuitInfo Read(PBMessage.GM_AllRoleSuitInfo obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AllRoleSuitInfo _tmp = new GM_AllRoleSuitInfo();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.roleid = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AllRoleSuitInfo _tmp2 = new GM_AllRoleSuitInfo();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				List<PBMessage.GM_RoleSuitItem> list = obj.suit;
				if (list == null)
				{
					list = new List<PBMessage.GM_RoleSuitItem>();
				}
				int num = source.FieldNumber;
				do
				{
					List<PBMessage.GM_RoleSuitItem> _1 = list;
					ProtoReader _tmp3 = source;
					SubItemToken token = ProtoReader.StartSubItem(_tmp3);
					PBMessage.GM_RoleSuitItem val = Read((PBMessage.GM_RoleSuitItem)null, source);
					ProtoReader.EndSubItem(token, _tmp3);
					_1.Add(val);
				}
				while (source.TryReadFieldHeader(num));
			}
			else
			{
				if (obj == null)
				{
					GM_AllRoleSuitInfo _tmp4 = new GM_AllRoleSuitInfo();
					ProtoReader.NoteObject(_tmp4, source);
					obj = _tmp4;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AllRoleSuitInfo _tmp5 = new GM_AllRoleSuitInfo();
			ProtoReader.NoteObject(_tmp5, source);
			obj = _tmp5;
		}
		return obj;
	}
	/// <summary>
	/// GM_AngelBless carries only roleid, which is written unconditionally, so roleid 0 still costs
	/// two bytes, 0x08 0x00.
	/// </summary>
	private static void Write(PBMessage.GM_AngelBless obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelBless)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelBless), ((object)obj).GetType());
		int val = obj.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		PBMessage.GM_AngelBless _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// Any field number other than 1 goes to extension data. A message with no fields returns a new
	/// instance with roleid left at the new object's initial value.
	/// </summary>
	private static PBMessage.GM_AngelBless Read(PBMessage.GM_AngelBless obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelBless _tmp = new GM_AngelBless();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.roleid = num;
			}
			else
			{
				if (obj == null)
				{
					GM_AngelBless _tmp2 = new GM_AngelBless();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelBless _tmp3 = new GM_AngelBless();
			ProtoReader.NoteObject(_tmp3, source);
			obj = _tmp3;
		}
		return obj;
	}
	/// <summary>
	/// Writes angeltype and costnumber as fields 1 and 2, both unconditionally. The costType loop
	/// in the GM_AngelBlessCostTypeReturn writer also calls this overload for each entry.
	/// </summary>
	private static void Write(PBMessage.GM_AngelBlessCostType obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelBlessCostType)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelBlessCostType), ((object)obj).GetType());
		int val = obj.angeltype;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		int val2 = obj.costnumber;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		PBMessage.GM_AngelBlessCostType _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// The costType list reader also calls this with null, so each nested record produces its own
	/// GM_AngelBlessCostType.
	/// </summary>
	private static PBMessage.GM_AngelBlessCostType Read(PBMessage.GM_AngelBlessCostType obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostType _tmp = new GM_AngelBlessCostType();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.angeltype = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostType _tmp2 = new GM_AngelBlessCostType();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				int num = source.ReadInt32();
				obj.costnumber = num;
			}
			else
			{
				if (obj == null)
				{
					GM_AngelBlessCostType _tmp3 = new GM_AngelBlessCostType();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelBlessCostType _tmp4 = new GM_AngelBlessCostType();
			ProtoReader.NoteObject(_tmp4, source);
			obj = _tmp4;
		}
		return obj;
	}
	/// <summary>
	/// Encodes GM_AngelBlessCostTypeReturn with mixed wire types: result is a varint, the two
	/// floats are fixed 32-bit values, and costType entries are nested messages.
	/// </summary>
	private static void Write(PBMessage.GM_AngelBlessCostTypeReturn obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelBlessCostTypeReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelBlessCostTypeReturn), ((object)obj).GetType());
		int val = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		float val2 = obj.goldratio;
		// Fixed32 means exactly four bytes after the tag 0x15 ((2 << 3) | 5), whatever the float
		// value. goldratio is written even when it is 0.
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(val2, dest);
		float num = obj.diamondparam;
		// diamondparam is written only when nonzero. Since -0f equals 0f, negative zero is skipped
		// too, and the decoded object then keeps its initial value.
		if (num != 0f) {
			float val3 = num;
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(val3, dest);
		} else {
		}
		List<PBMessage.GM_AngelBlessCostType> list = obj.costType;
		if (list == null)
		{
		}
		else
		{
			List<PBMessage.GM_AngelBlessCostType>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				PBMessage.GM_AngelBlessCostType subValue;
				while (enumerator.MoveNext())
				{
					subValue = enumerator.Current;
					// Field 4, tag byte 0x22, repeats once per entry, and the nested bytes come
					// from the GM_AngelBlessCostType writer.
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					ProtoWriter _protoWriter = dest;
					PBMessage.GM_AngelBlessCostType _param = subValue;
					SubItemToken _stoken = ProtoWriter.StartSubItem(_param, _protoWriter);
					Write(subValue, dest);
					ProtoWriter.EndSubItem(_stoken, _protoWriter);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		PBMessage.GM_AngelBlessCostTypeReturn _param2 = obj;
		ProtoWriter _protoWriter2 = dest;
		ProtoWriter.AppendExtensionData(_param2, _protoWriter2);
	}
	/// <summary>
	/// Decodes GM_AngelBlessCostTypeReturn field by field. Fields may arrive in any order, and each
	/// branch creates obj first if no earlier field did.
	/// </summary>
	private static PBMessage.GM_AngelBlessCostTypeReturn Read(PBMessage.GM_AngelBlessCostTypeReturn obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostTypeReturn _tmp = new GM_AngelBlessCostTypeReturn();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.result = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostTypeReturn _tmp2 = new GM_AngelBlessCostTypeReturn();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				// ReadSingle consumes the four bytes that WriteSingle produced for field 2.
				float value = source.ReadSingle();
				obj.goldratio = value;
			}
			else if (3 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostTypeReturn _tmp3 = new GM_AngelBlessCostTypeReturn();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				float value = source.ReadSingle();
				obj.diamondparam = value;
			}
			else if (4 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessCostTypeReturn _tmp4 = new GM_AngelBlessCostTypeReturn();
					ProtoReader.NoteObject(_tmp4, source);
					obj = _tmp4;
				}
				List<PBMessage.GM_AngelBlessCostType> list = obj.costType;
				if (list == null)
				{
					list = new List<PBMessage.GM_AngelBlessCostType>();
				}
				int num = source.FieldNumber;
				do
				{
					List<PBMessage.GM_AngelBlessCostType> _1 = list;
					ProtoReader _tmp5 = source;
					SubItemToken token = ProtoReader.StartSubItem(_tmp5);
					PBMessage.GM_AngelBlessCostType val = Read((PBMessage.GM_AngelBlessCostType)null, source);
					ProtoReader.EndSubItem(token, _tmp5);
					_1.Add(val);
				}
				while (source.TryReadFieldHeader(num));
			}
			else
			{
				if (obj == null)
				{
					GM_AngelBlessCostTypeReturn _tmp6 = new GM_AngelBlessCostTypeReturn();
					ProtoReader.NoteObject(_tmp6, source);
					obj = _tmp6;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelBlessCostTypeReturn _tmp7 = new GM_AngelBlessCostTypeReturn();
			ProtoReader.NoteObject(_tmp7, source);
			obj = _tmp7;
		}
		return obj;
	}
	/// <summary>
	/// Writes result, angel and blesstype as fields 1 to 3, each unconditionally, so even an
	/// all-zero reply encodes to six bytes plus any extension data.
	/// </summary>
	private static void Write(PBMessage.GM_AngelBlessReturn obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelBlessReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelBlessReturn), ((object)obj).GetType());
		int val = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		int val2 = obj.angel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		int val3 = obj.blesstype;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val3, dest);
		PBMessage.GM_AngelBlessReturn _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// Reads the three varint fields in whatever order they appear. A missing field leaves the new
	/// object's initial value in place.
	/// </summary>
	private static PBMessage.GM_AngelBlessReturn Read(PBMessage.GM_AngelBlessReturn obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessReturn _tmp = new GM_AngelBlessReturn();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.result = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessReturn _tmp2 = new GM_AngelBlessReturn();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				int num = source.ReadInt32();
				obj.angel = num;
			}
			else if (3 == field)
			{
				if (obj == null)
				{
					GM_AngelBlessReturn _tmp3 = new GM_AngelBlessReturn();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				int num = source.ReadInt32();
				obj.blesstype = num;
			}
			else
			{
				if (obj == null)
				{
					GM_AngelBlessReturn _tmp4 = new GM_AngelBlessReturn();
					ProtoReader.NoteObject(_tmp4, source);
					obj = _tmp4;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelBlessReturn _tmp5 = new GM_AngelBlessReturn();
			ProtoReader.NoteObject(_tmp5, source);
			obj = _tmp5;
		}
		return obj;
	}
	/// <summary>
	/// Encodes GM_AngelData as three always-written varints, then blesslist as repeated varints
	/// under field 4.
	/// </summary>
	private static void Write(PBMessage.GM_AngelData obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelData), ((object)obj).GetType());
		int val = obj.blessangel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		int val2 = obj.blessdebris;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		int val3 = obj.freebless;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val3, dest);
		List<int> list = obj.blesslist;
		if (list == null)
		{
		}
		else
		{
			List<int>.Enumerator enumerator = list.GetEnumerator();
			try
			{
				int current;
				while (enumerator.MoveNext())
				{
					current = enumerator.Current;
					// Each integer gets its own field-4 header (tag 0x20) instead of one packed
					// block, so the list [5, 7] becomes 0x20 0x05 0x20 0x07.
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
					ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		PBMessage.GM_AngelData _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// Decodes GM_AngelData. Unlike the other readers here, field 4 accepts both the unpacked form
	/// the writer emits and the packed form.
	/// </summary>
	private static PBMessage.GM_AngelData Read(PBMessage.GM_AngelData obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelData _tmp = new GM_AngelData();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.blessangel = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AngelData _tmp2 = new GM_AngelData();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				int num = source.ReadInt32();
				obj.blessdebris = num;
			}
			else if (3 == field)
			{
				if (obj == null)
				{
					GM_AngelData _tmp3 = new GM_AngelData();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				int num = source.ReadInt32();
				obj.freebless = num;
			}
			else if (4 == field)
			{
				if (obj == null)
				{
					GM_AngelData _tmp4 = new GM_AngelData();
					ProtoReader.NoteObject(_tmp4, source);
					obj = _tmp4;
				}
				List<int> list = obj.blesslist;
				if (list == null)
				{
					list = new List<int>();
				}
				// A wire type other than String means unpacked: one integer per header, with
				// adjacent field-4 headers taken in the same loop.
				if (source.WireType != WireType.String)
				{
					int num = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(num));
				}
				else
				{
					// String wire type means packed: one length-delimited block of varints back to
					// back, for example 0x22 0x02 0x05 0x07 for [5, 7].
					ProtoReader _tmp5 = source;
					SubItemToken token = ProtoReader.StartSubItem(_tmp5);
					while (true)
					{
						// HasSubValue reports whether bytes remain inside the block, so the loop
						// stops exactly at the block's end, and an empty block adds no items.
						if (!ProtoReader.HasSubValue(WireType.Variant, source)) break;
						list.Add(source.ReadInt32());
					}
					// EndSubItem with the same token closes the block so the outer loop resumes at
					// the next header.
					ProtoReader.EndSubItem(token, _tmp5);
				}
			}
			else
			{
				if (obj == null)
				{
					GM_AngelData _tmp6 = new GM_AngelData();
					ProtoReader.NoteObject(_tmp6, source);
					obj = _tmp6;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelData _tmp7 = new GM_AngelData();
			ProtoReader.NoteObject(_tmp7, source);
			obj = _tmp7;
		}
		return obj;
	}
	/// <summary>
	/// GM_AngelVip has the same single-field shape as GM_AngelBless: roleid always as field 1,
	/// followed by extension data.
	/// </summary>
	private static void Write(PBMessage.GM_AngelVip obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelVip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelVip), ((object)obj).GetType());
		int val = obj.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		PBMessage.GM_AngelVip _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// Follows the GM_AngelBless reader: field 1 sets roleid, and anything else is kept as
	/// extension data.
	/// </summary>
	private static PBMessage.GM_AngelVip Read(PBMessage.GM_AngelVip obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelVip _tmp = new GM_AngelVip();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.roleid = num;
			}
			else
			{
				if (obj == null)
				{
					GM_AngelVip _tmp2 = new GM_AngelVip();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelVip _tmp3 = new GM_AngelVip();
			ProtoReader.NoteObject(_tmp3, source);
			obj = _tmp3;
		}
		return obj;
	}
	/// <summary>
	/// Writes result and angel as fields 1 and 2, both unconditionally, then any extension data.
	/// </summary>
	private static void Write(PBMessage.GM_AngelVipReturn obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AngelVipReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AngelVipReturn), ((object)obj).GetType());
		int val = obj.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		int val2 = obj.angel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		PBMessage.GM_AngelVipReturn _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
	/// <summary>
	/// Reads fields 1 and 2 into result and angel. Repeated occurrences overwrite, so the last one
	/// in the stream is kept.
	/// </summary>
	private static PBMessage.GM_AngelVipReturn Read(PBMessage.GM_AngelVipReturn obj, ProtoBuf.ProtoReader source)
	{
		while (true)
		{
			int field;
			if ((field = source.ReadFieldHeader()) <= 0)
			{
				break;
			}
			if (1 == field)
			{
				if (obj == null)
				{
					GM_AngelVipReturn _tmp = new GM_AngelVipReturn();
					ProtoReader.NoteObject(_tmp, source);
					obj = _tmp;
				}
				int num = source.ReadInt32();
				obj.result = num;
			}
			else if (2 == field)
			{
				if (obj == null)
				{
					GM_AngelVipReturn _tmp2 = new GM_AngelVipReturn();
					ProtoReader.NoteObject(_tmp2, source);
					obj = _tmp2;
				}
				int num = source.ReadInt32();
				obj.angel = num;
			}
			else
			{
				if (obj == null)
				{
					GM_AngelVipReturn _tmp3 = new GM_AngelVipReturn();
					ProtoReader.NoteObject(_tmp3, source);
					obj = _tmp3;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			GM_AngelVipReturn _tmp4 = new GM_AngelVipReturn();
			ProtoReader.NoteObject(_tmp4, source);
			obj = _tmp4;
		}
		return obj;
	}
	/// <summary>
	/// Encodes GM_AppStore_Verify_Order under three presence rules: strings are skipped when null,
	/// platform and appid are always written, and the last three integers are skipped when zero.
	/// </summary>
	private static void Write(PBMessage.GM_AppStore_Verify_Order obj, ProtoBuf.ProtoWriter dest)
	{
		if ((object)((object)obj).GetType() != (object)typeof(PBMessage.GM_AppStore_Verify_Order)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AppStore_Verify_Order), ((object)obj).GetType());
		// A null transaction_id writes nothing, while an empty string is written as field 1 with
		// length 0 (0x0A 0x00), so only the presence of field 1 tells the two apart.
		string str = obj.transaction_id;
		if (str == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(str, dest);
		}
		// platform is written even at 0, unlike roleid, serverid and accountid below.
		int val = obj.platform;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val, dest);
		string str2 = obj.channel;
		if (str2 == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(str2, dest);
		}
		int val2 = obj.appid;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(val2, dest);
		string str3 = obj.buffer;
		if (str3 == null)
		{
		}
		else
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(str3, dest);
		}
		// roleid, serverid and accountid are omitted at 0. With roleid 0 and serverid 12, the
		// output holds field 7 (0x38 0x0C) and no field 6 at all.
		int num = obj.roleid;
		if (num != 0) {
			int val3 = num;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val3, dest);
		} else {
		}
		int num2 = obj.serverid;
		if (num2 != 0) {
			int val4 = num2;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val4, dest);
		} else {
		}
		int num3 = obj.accountid;
		if (num3 != 0) {
			int val5 = num3;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val5, dest);
		} else {
		}
		// Extension data comes last, after field 8, as in every writer in this file.
		PBMessage.GM_AppStore_Verify_Order _param = obj;
		ProtoWriter _protoWriter = dest;
		ProtoWriter.AppendExtensionData(_param, _protoWriter);
	}
}
