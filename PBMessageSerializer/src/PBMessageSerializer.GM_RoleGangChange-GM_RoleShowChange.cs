/*
 * Converts several GM_ message classes to and from the protobuf wire format. Each Write overload
 * first checks the exact runtime type. It then emits the known fields in ascending field-number
 * order and recurses into the matching Write for nested messages between StartSubItem and
 * EndSubItem. It ends by re-emitting any unknown fields kept on the object. Each Read overload
 * loops over field headers until the reader reports none left, creates its target lazily, and
 * routes unrecognised field numbers into extension data. All state lives in the reader or writer
 * passed in, and every StartSubItem must be closed by its EndSubItem before the next field.
 */
using System;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
#pragma warning disable CS0612, CS0618, CS1573, CS1591, CS3021, IDE0079, IDE0060, IDE1006, RCS1036, RCS1057, RCS1085, RCS1138, RCS1163
    /// <summary>
    /// Fills obj, or a new GM_RoleGangChange when obj is null, from the current message: field 1
    /// goes to id, 2 to type, 3 to gangName, and anything else is kept as extension data. Fields
    /// may arrive in any order, and a later duplicate overwrites an earlier one.
    /// </summary>
    private static global::PBMessage.GM_RoleGangChange Read(global::PBMessage.GM_RoleGangChange obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or 0 at the end of the message or
        // sub-item, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int integer;
            switch (num)
            {
                case 1:
                    // The object is created only once a field is seen, and NoteObject registers
                    // the new instance with the reader before any field is assigned to it.
                    if (obj == default(global::PBMessage.GM_RoleGangChange))
                    {
                        var newobj = new global::PBMessage.GM_RoleGangChange();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    integer = source.ReadInt32();
					obj.id = integer;
					break;
                case 2:
                    if (obj == default(global::PBMessage.GM_RoleGangChange))
                    {
                        var newobj = new global::PBMessage.GM_RoleGangChange();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    integer = source.ReadInt32();
					obj.type = integer;
					break;
                case 3:
                    if (obj == default(global::PBMessage.GM_RoleGangChange))
                    {
                        var newobj = new global::PBMessage.GM_RoleGangChange();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    string text = source.ReadString();
					// A null from ReadString leaves the existing gangName untouched.
					if (text != null)
						obj.gangName = text;
                    break;
                default:
                    if (obj == default(global::PBMessage.GM_RoleGangChange))
                    {
                        var newobj = new global::PBMessage.GM_RoleGangChange();
                        global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    // Unknown field numbers are copied into obj's extension data rather than
                    // dropped, so a later Write can emit them again.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // Covers a message with no fields at all: the caller still gets a fresh instance, never
        // null.
        if (obj == default(global::PBMessage.GM_RoleGangChange))
        {
            var newobj = new global::PBMessage.GM_RoleGangChange();
            global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }

    /// <summary>
    /// Emits roleId as field 1 unconditionally, then ip, userId and userGmid only when they hold a
    /// non-default value. The reader below maps the same numbers back.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleIdRequest obj, global::ProtoBuf.ProtoWriter dest)
    {
		// Only the exact GM_RoleIdRequest type is allowed; a derived instance throws through
		// ThrowUnexpectedSubtype before anything is written.
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleIdRequest))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleIdRequest), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// Written even when zero, so a reader always sees field 1. A negative roleId takes the
		// ten-byte varint that protobuf uses for negative int32 values.
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.roleId, dest);
        // Both null and empty strings are skipped; for example, ip set to an empty string writes
        // nothing for field 2.
        if (obj.ip != null && obj.ip != "")
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(obj.ip, dest);
        }
        if (obj.userId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(obj.userId, dest);
        }
        if (obj.userGmid != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            // userGmid is 64-bit, so it goes out with WriteInt64 under a Variant header, matching
            // ReadInt64 in case 4 of the reader.
            global::ProtoBuf.ProtoWriter.WriteInt64(obj.userGmid, dest);
        }
        // Re-emits, after the known fields, any fields that an earlier Read stored as extension
        // data.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges fields into obj if one is given, else into a new GM_RoleIdRequest. A field absent
    /// from the stream keeps whatever value the object already had.
    /// </summary>
    private static global::PBMessage.GM_RoleIdRequest Read(global::PBMessage.GM_RoleIdRequest obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int integer;
			switch (num)
			{
			case 1:
				// As in every case, the instance is created on demand, so a caller-supplied object
				// is filled in place rather than replaced.
				if (obj == default(global::PBMessage.GM_RoleIdRequest))
				{
					var newobj = new global::PBMessage.GM_RoleIdRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.roleId = integer;
				break;
			case 2:
				if (obj == default(global::PBMessage.GM_RoleIdRequest))
				{
					var newobj = new global::PBMessage.GM_RoleIdRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				string text = source.ReadString();
				// A null from ReadString leaves ip as it was.
				if (text != null)
					obj.ip = text;
				break;
			case 3:
				if (obj == default(global::PBMessage.GM_RoleIdRequest))
				{
					var newobj = new global::PBMessage.GM_RoleIdRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.userId = integer;
				break;
			case 4:
				if (obj == default(global::PBMessage.GM_RoleIdRequest))
				{
					var newobj = new global::PBMessage.GM_RoleIdRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				long integer64 = source.ReadInt64();
				obj.userGmid = integer64;
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleIdRequest))
				{
					var newobj = new global::PBMessage.GM_RoleIdRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleIdRequest))
		{
			var newobj = new global::PBMessage.GM_RoleIdRequest();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes each rolesInfo entry as its own field-1 record holding a length-delimited
    /// GM_SinglePlayerInfo. A null or empty list writes nothing for field 1.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleInfomation obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleInfomation))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleInfomation), obj.GetType());
		}
        if (obj.rolesInfo != null)
        {
            // The repeated field is written unpacked, one header per element, so three entries
            // give three field-1 headers.
            foreach (var item in (global::System.Collections.Generic.List<global::PBMessage.GM_SinglePlayerInfo>)obj.rolesInfo)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem returns a token that EndSubItem needs in order to close the length
                // prefix around the nested Write; the pair must complete before the next element
                // starts.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Overload resolution on the element type picks the GM_SinglePlayerInfo Write.
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a GM_RoleInfomation whose field 1 repeats, one nested GM_SinglePlayerInfo per
    /// occurrence.
    /// </summary>
    private static global::PBMessage.GM_RoleInfomation Read(global::PBMessage.GM_RoleInfomation obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == default(global::PBMessage.GM_RoleInfomation))
				{
					var newobj = new global::PBMessage.GM_RoleInfomation();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				// The existing rolesInfo list is reused when present; a new list is made only when
				// it is null.
				var tmplist1 = obj.rolesInfo;
				if (tmplist1 == default(global::System.Collections.Generic.List<global::PBMessage.GM_SinglePlayerInfo>))
					tmplist1 = new global::System.Collections.Generic.List<global::PBMessage.GM_SinglePlayerInfo>();
				// Remembers the current field number so the loop below keeps reading while the
				// next header carries the same number.
				var oldnum1 = source.FieldNumber;
				// TryReadFieldHeader consumes the next header only if it matches, so a run of
				// consecutive entries is read here in one pass. An entry that reappears after
				// other fields re-enters case 1.
				do
				{
					var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing a typed null picks the GM_SinglePlayerInfo overload and makes it
					// create a fresh instance for each element.
					var item = Read((global::PBMessage.GM_SinglePlayerInfo)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					tmplist1.Add(item);
				}
				while (source.TryReadFieldHeader(oldnum1));
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleInfomation))
				{
					var newobj = new global::PBMessage.GM_RoleInfomation();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleInfomation))
		{
			var newobj = new global::PBMessage.GM_RoleInfomation();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes the fourteen known fields in numeric order. equipId, titleId and viplv always go out,
    /// lists and strings only when non-null, and fields 10 to 14 only when non-zero.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleInfoTran obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleInfoTran))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleInfoTran), obj.GetType());
		}
        if (obj.fullinfoData != null)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// A non-null but empty array still writes field 1, with zero length.
			global::ProtoBuf.ProtoWriter.WriteBytes(obj.fullinfoData, dest);
        }
        if (obj.skillinfoData != null)
        {
            // Each byte array in the list becomes its own field-2 entry; field 3 below follows the
            // same pattern for buffinfoData.
            foreach (var item in (global::System.Collections.Generic.List<byte[]>)obj.skillinfoData)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteBytes(item, dest);
            }
        }
        if (obj.buffinfoData != null)
        {
            foreach (var item in (global::System.Collections.Generic.List<byte[]>)obj.buffinfoData)
            {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteBytes(item, dest);
            }
        }
        // equipId is written even when zero, as are titleId and viplv below, so these three fields
        // are always present on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.equipId, dest);
        if (obj.fashionInfo != null)
        {
            // fashionInfo is written unpacked, one Variant header per int, although the reader
            // also accepts the packed form.
            foreach (var item in (global::System.Collections.Generic.List<int>)obj.fashionInfo)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        // default(string) is null, so this is only a null check: an empty gangName is still
        // written as a zero-length field 6.
        if (obj.gangName != null && obj.gangName != (default(string)))
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(obj.gangName, dest);
        }
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.titleId, dest);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.viplv, dest);
        if (obj.petInfo != null)
        {
            // Each pet is nested like a rolesInfo entry: header, StartSubItem, the GM_PetInfoTran
            // Write, then EndSubItem.
            foreach (var item in (global::System.Collections.Generic.List<global::PBMessage.GM_PetInfoTran>)obj.petInfo)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Zero values of fields 10 to 14 are left out; for example, firstBattle 0 adds no bytes,
        // and the reader then never assigns that member.
        if (obj.firstBattle != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.firstBattle, dest);
        }
        if (obj.topFightData != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.topFightData, dest);
        }
        if (obj.equipforgelv != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.equipforgelv, dest);
        }
        if (obj.equipproperty != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.equipproperty, dest);
        }
        if (obj.equipenchant != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.equipenchant, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Dispatches each of the fourteen field numbers to its member. Repeated fields are read in
    /// runs, and unknown numbers are kept as extension data.
    /// </summary>
    private static global::PBMessage.GM_RoleInfoTran Read(global::PBMessage.GM_RoleInfoTran obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				// AppendBytes receives the current fullinfoData, so a second field-1 occurrence is
				// appended to the existing bytes instead of replacing them.
				byte[] bytes = global::ProtoBuf.ProtoReader.AppendBytes(obj.fullinfoData, source);
				if (bytes != null)
					obj.fullinfoData = bytes;
				break;
			case 2:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				var tmplist1 = obj.skillinfoData;
				if (tmplist1 == default(global::System.Collections.Generic.List<byte[]>))
					tmplist1 = new global::System.Collections.Generic.List<byte[]>();
				var oldnum1 = source.FieldNumber;
				// Here null is passed, so each field-2 entry becomes a separate new array rather
				// than being joined to the previous one.
				do tmplist1.Add(global::ProtoBuf.ProtoReader.AppendBytes((byte[])default, source));
				while (source.TryReadFieldHeader(oldnum1));
				break;
			case 3:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				var tmplist2 = obj.buffinfoData;
				if (tmplist2 == default(global::System.Collections.Generic.List<byte[]>))
					tmplist2 = new global::System.Collections.Generic.List<byte[]>();
				var oldnum2 = source.FieldNumber;
				do tmplist2.Add(global::ProtoBuf.ProtoReader.AppendBytes((byte[])default, source));
				while (source.TryReadFieldHeader(oldnum2));
				break;
			case 4:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				// integer is declared in this case, but its scope is the whole switch block, so
				// cases 7, 8 and 10 to 14 reuse it after assigning it themselves.
				int integer = source.ReadInt32();
				obj.equipId = integer;
				break;
			case 5:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				var tmplist4 = obj.fashionInfo;
				if (tmplist4 == default(global::System.Collections.Generic.List<int>))
					tmplist4 = new global::System.Collections.Generic.List<int>();
				// A wire type other than String means unpacked varints, read in a run while the
				// header keeps field number 5.
				if (source.WireType != global::ProtoBuf.WireType.String)
				{
					var oldnum4 = source.FieldNumber;
					do tmplist4.Add(source.ReadInt32());
					while (source.TryReadFieldHeader(oldnum4));
				}
				else // when string, it could be packed, that is, length-prefixed
				{
					// For example, the ints 3 and 5 can arrive as a single field-5 entry holding
					// two varints; HasSubValue stops at the end of that block.
					var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						tmplist4.Add(source.ReadInt32());
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				break;
			case 6:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				string text = source.ReadString();
				if (text != null)
					obj.gangName = text;
				break;
			case 7:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.titleId = integer;
				break;
			case 8:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.viplv = integer;
				break;
			case 9:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				// Pet entries follow the same run-reading pattern as rolesInfo, each read through
				// the GM_PetInfoTran overload inside its own sub-item.
				var tmplist10 = obj.petInfo;
				if (tmplist10 == default(global::System.Collections.Generic.List<global::PBMessage.GM_PetInfoTran>))
					tmplist10 = new global::System.Collections.Generic.List<global::PBMessage.GM_PetInfoTran>();
				var oldnum10 = source.FieldNumber;
				do
				{
					var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					var item = Read((global::PBMessage.GM_PetInfoTran)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					tmplist10.Add(item);
				}
				while (source.TryReadFieldHeader(oldnum10));
				break;
			case 10:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.firstBattle = integer;
				break;
			case 11:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.topFightData = integer;
				break;
			case 12:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.equipforgelv = integer;
				break;
			case 13:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.equipproperty = integer;
				break;
			case 14:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.equipenchant = integer;
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleInfoTran))
				{
					var newobj = new global::PBMessage.GM_RoleInfoTran();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleInfoTran))
		{
			var newobj = new global::PBMessage.GM_RoleInfoTran();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes m_RoleId and m_Kills as fields 1 and 2 unconditionally, so even a zero kill count is
    /// on the wire.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleKill_GM obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleKill_GM))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleKill_GM), obj.GetType());
		}
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.m_RoleId, dest);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(obj.m_Kills, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads m_RoleId from field 1 and m_Kills from field 2; a missing field leaves the member
    /// unchanged.
    /// </summary>
    private static global::PBMessage.GM_RoleKill_GM Read(global::PBMessage.GM_RoleKill_GM obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int integer;
			switch (num)
			{
			case 1:
				if (obj == default(global::PBMessage.GM_RoleKill_GM))
				{
					var newobj = new global::PBMessage.GM_RoleKill_GM();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.m_RoleId = integer;
				break;
			case 2:
				if (obj == default(global::PBMessage.GM_RoleKill_GM))
				{
					var newobj = new global::PBMessage.GM_RoleKill_GM();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.m_Kills = integer;
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleKill_GM))
				{
					var newobj = new global::PBMessage.GM_RoleKill_GM();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleKill_GM))
		{
			var newobj = new global::PBMessage.GM_RoleKill_GM();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes each leaveInfo entry as a length-delimited GM_LeaveBattle under field 1, one header
    /// per entry. A null list writes nothing.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleLeave obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleLeave))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleLeave), obj.GetType());
		}
        if (obj.leaveInfo != null)
        {
            foreach (var item in (global::System.Collections.Generic.List<global::PBMessage.GM_LeaveBattle>)obj.leaveInfo)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads runs of field-1 entries as GM_LeaveBattle instances, one nested Read per entry, with
    /// unknown fields kept as extension data.
    /// </summary>
    private static global::PBMessage.GM_RoleLeave Read(global::PBMessage.GM_RoleLeave obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == default(global::PBMessage.GM_RoleLeave))
				{
					var newobj = new global::PBMessage.GM_RoleLeave();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				var tmplist1 = obj.leaveInfo;
				if (tmplist1 == default(global::System.Collections.Generic.List<global::PBMessage.GM_LeaveBattle>))
					tmplist1 = new global::System.Collections.Generic.List<global::PBMessage.GM_LeaveBattle>();
				var oldnum1 = source.FieldNumber;
				do
				{
					var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The typed null selects the GM_LeaveBattle reader and lets it build a new
					// instance for this entry.
					var item = Read((global::PBMessage.GM_LeaveBattle)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					tmplist1.Add(item);
				}
				while (source.TryReadFieldHeader(oldnum1));
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleLeave))
				{
					var newobj = new global::PBMessage.GM_RoleLeave();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleLeave))
		{
			var newobj = new global::PBMessage.GM_RoleLeave();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes id and type always, then name as field 3 only when it is non-null; an empty name is
    /// still written.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleNameChange obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleNameChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleNameChange), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.id, dest);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.type, dest);
        if (obj.name != null && obj.name != (default(string)))
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(obj.name, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Same layout as the GM_RoleGangChange reader, except that field 3 goes to name.
    /// </summary>
    private static global::PBMessage.GM_RoleNameChange Read(global::PBMessage.GM_RoleNameChange obj, global::ProtoBuf.ProtoReader source)
    {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int integer;
			switch (num)
			{
			case 1:
				if (obj == default(global::PBMessage.GM_RoleNameChange))
				{
					var newobj = new global::PBMessage.GM_RoleNameChange();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.id = integer;
				break;
			case 2:
				if (obj == default(global::PBMessage.GM_RoleNameChange))
				{
					var newobj = new global::PBMessage.GM_RoleNameChange();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				integer = source.ReadInt32();
				obj.type = integer;
				break;
			case 3:
				if (obj == default(global::PBMessage.GM_RoleNameChange))
				{
					var newobj = new global::PBMessage.GM_RoleNameChange();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				string text = source.ReadString();
				if (text != null)
					obj.name = text;
				break;
			default:
				if (obj == default(global::PBMessage.GM_RoleNameChange))
				{
					var newobj = new global::PBMessage.GM_RoleNameChange();
					global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
					obj = newobj;
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == default(global::PBMessage.GM_RoleNameChange))
		{
			var newobj = new global::PBMessage.GM_RoleNameChange();
			global::ProtoBuf.ProtoReader.NoteObject(newobj, source);
			obj = newobj;
		}
		return obj;
	}

    /// <summary>
    /// Writes id, type and equipId always, fashionInfo as unpacked field-4 entries, forgelv as
    /// field 5 only when non-zero, and then any retained extension data.
    /// </summary>
    private static void Write(global::PBMessage.GM_RoleShowChange obj, global::ProtoBuf.ProtoWriter dest)
    {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GM_RoleShowChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleShowChange), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.id, dest);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.type, dest);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(obj.equipId, dest);
        if (obj.fashionInfo != null)
        {
            foreach (var item in (global::System.Collections.Generic.List<int>)obj.fashionInfo)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        // A forgelv of 0 is omitted, so a reader of this message never assigns it.
        if (obj.forgelv != 0)
        {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.forgelv, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
#pragma warning restore CS0612, CS0618, CS1573, CS1591, CS3021, IDE0079, IDE0060, IDE1006, RCS1036, RCS1057, RCS1085, RCS1138, RCS1163
}
