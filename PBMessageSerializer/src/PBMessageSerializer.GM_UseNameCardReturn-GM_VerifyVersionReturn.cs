/*
 * Converts a series of game message types to and from the protobuf wire format, with one static
 * Write and one static Read overload per type in this partial class. Each Write first rejects
 * subclasses, then emits the known fields in ascending field order, and finally re-emits any
 * unknown fields kept on the object. Each Read loops over field headers until the reader returns
 * 0, creates the target object on first need, overwrites scalar fields and stores unknown fields
 * as extension data. The list writer calls the single-item writer for each element, and the list
 * reader calls the single-item reader.
 */
using pb  =  global::ProtoBuf;
using pbc =  global::ProtoBuf.Meta;
using Game = global::PBMessage;
public sealed partial class PBMessageSerializer : pbc::TypeModel {
	

	/// <summary>
	/// Decodes one field: field 1 is an int32 result, and every other field number goes to
	/// extension data. Passing an existing object merges the incoming fields into it. Passing null
	/// makes the method build a new one, so the return value is never null.
	/// </summary>
	private static global::PBMessage.GM_UseNameCardReturn Read(global::PBMessage.GM_UseNameCardReturn value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    // The object is created inside each case, not before the loop, so an existing
                    // instance passed in is reused untouched until a field actually arrives.
                    // NoteObject registers the new instance with the reader's object tracking
                    // right after construction.
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseNameCardReturn obj = new global::PBMessage.GM_UseNameCardReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    // A later field 1 in the same message overwrites an earlier one, so the last
                    // value on the wire wins.
                    int num2 = reader.ReadInt32();
                    value.result = num2;
                    continue;
                }
		        // Unknown field numbers are consumed and kept on the object rather than skipped,
		        // so the bytes can be written back out by the matching Write and survive a round
		        // trip.
		        default: 
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseNameCardReturn obj = new global::PBMessage.GM_UseNameCardReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        reader.AppendExtensionData(value);
			        continue;
			}
		}
        // An empty message, or a sub-item with no fields, ends the loop at once; this block still
        // returns a fresh object, so callers never need a null check.
        if ((object)value == null)
        {
            global::PBMessage.GM_UseNameCardReturn obj = new global::PBMessage.GM_UseNameCardReturn();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}

	   

	/// <summary>
	/// Writes the single string field 1 and then any stored extension data; value must be non-null
	/// because GetType is called on it first.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseNameChangeCard value, pb::ProtoWriter writer) {
		// The runtime type must match exactly: a derived instance goes to ThrowUnexpectedSubtype
		// instead of being written as its base type.
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseNameChangeCard))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseNameChangeCard), ((object)value).GetType());
		}
        string str = value.newname;
        // A null name produces no bytes for field 1, while an empty string is still written as a
        // header plus a zero-length string.
        if (str == null)
        {
            
        }
        else
        {
            // Strings use the length-delimited wire type, so the header for field 1 encodes as (1
            // << 3) | 2 = 0x0A, followed by the length and the UTF-8 bytes.
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
            pb::ProtoWriter.WriteString(str, writer);
        }
		// Unknown fields captured by a previous Read are appended after the known ones, so a
		// message that was read and then written again keeps them.
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Mirrors the writer above: field 1 is read as a string, and any other field is kept as
	/// extension data.
	/// </summary>
	private static global::PBMessage.GM_UseNameChangeCard Read(global::PBMessage.GM_UseNameChangeCard value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
		    {
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseNameChangeCard obj = new global::PBMessage.GM_UseNameChangeCard();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
		        string text = reader.ReadString();
                // The null guard keeps an existing newname when the reader yields no string; a
                // received empty string still replaces it.
                if (text != null)
                {
                    value.newname = text;
                }
                continue;
		    }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseNameChangeCard obj = new global::PBMessage.GM_UseNameChangeCard();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseNameChangeCard obj = new global::PBMessage.GM_UseNameChangeCard();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// Fields 1 to 5 are written on every call, even when zero, while field 6 is written only when
	/// non-zero. The order of the WriteFieldHeader calls sets the byte order on the wire.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseRequest value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseRequest))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseRequest), ((object)value).GetType());
		}
		int num = value.m_RoleID;
		// Each int32 is a varint after its header: for m_RoleID = 300 the output is 0x08 then 0xAC
		// 0x02. In the protobuf format a negative int32 varint takes ten bytes.
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
		int num2 = value.m_PackID;
		pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num2, writer);
		long num3 = value.m_PartnerID;
		// The id fields in slots 3 and 5 are 64-bit, so they go through WriteInt64 and must be
		// read back with ReadInt64 to keep their full range.
		pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt64((long)num3, writer);
		int num4 = value.m_Grid;
		pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num4, writer);
		long num5 = value.m_GMID;
		pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt64((long)num5, writer);
		int num6 = value.flag;
        // With flag = 0 nothing is emitted for field 6. With flag = 3 the output is header 0x30
        // ((6 << 3) | 0) followed by 0x03. A reader that sees no field 6 leaves flag at whatever
        // value the object already holds.
        if (num6 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num6, writer);
        }
        else
        {
            
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}

   

	/// <summary>
	/// Reads up to six scalar fields in any order. It is called directly and also once per list
	/// element by the GM_UseSealPropRequest reader, which passes null so that each element gets its
	/// own object.
	/// </summary>
	private static global::PBMessage.GM_UseRequest Read(global::PBMessage.GM_UseRequest value, pb::ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the current length-limited
		// sub-item, which is what stops this loop when the method reads a nested element.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.m_RoleID = num2;
                    continue;
                }
			case 2:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.m_PackID = num2;
			        continue;
                }
			case 3:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        // Field 3 is decoded as int64 to match the WriteInt64 call in the writer;
			        // reading it as int32 would not keep values beyond the int range.
			        long num3 = reader.ReadInt64();
                    value.m_PartnerID = num3;
			        continue;
                }
			case 4:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.m_Grid = num2;
			        continue;
                }
			case 5:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        long num3 = reader.ReadInt64();
                    value.m_GMID = num3;
			        continue;
                }
			case 6:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        // Field 6 is present only when the sender's flag was non-zero, so this case
			        // may never run for a given message.
			        int num2 = reader.ReadInt32();
                    value.flag = num2;
			        continue;
                }
		    default: 
                // Unknown fields also trigger object creation, so a message that holds only
                // unknown fields still returns an object that carries them.
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        // When no field at all is present, for example an empty nested element, a new default
        // GM_UseRequest is returned and recorded with NoteObject.
        if ((object)value == null)
        {
            global::PBMessage.GM_UseRequest obj = new global::PBMessage.GM_UseRequest();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// Only field 1 is written unconditionally. Fields 3 to 7 are skipped when zero, and field 2 is
	/// skipped when null or empty, so a result with only m_Result set encodes as just two bytes
	/// when m_Result is below 128.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseResult value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseResult))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseResult), ((object)value).GetType());
		}
		int num = value.m_Result;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
        // second_result has two skip cases: null and "" both produce nothing. This differs from
        // the other string writers here, which still emit an empty string.
        string text = value.second_result;
        if (text == null)
        {
            
        }
        else
        {
            // A one-character value such as "x" emits header 0x12 ((2 << 3) | 2), length 0x01,
            // then the character's byte.
            if (!(text == ""))
            {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(text, writer);
            }
            else
            {
                
            }
        }
		int num2 = value.m_RoleID;
        // Zero-valued ints are left off the wire to save space; the receiver then keeps its own
        // value for the missing field, which for a newly built object is its constructor value.
        if (num2 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num2, writer);
        }
        else
        {
            
        }
		int num3 = value.m_PackID;
        if (num3 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num3, writer);
        }
        else
        {
            
        }
		int num4 = value.m_Grid;
        if (num4 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num4, writer);
        }
        else
        {
            
        }
		long num5 = value.m_GMID;
        // m_GMID is a long, so it is compared against 0L and written with WriteInt64 under field
        // 6.
        if (num5 != 0L)
        {
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt64(num5, writer);
        }
        else
        {
            
        }
		// typeId uses field 7, the highest number in this message; its header still fits in one
		// byte ((7 << 3) | 0 = 0x38).
		int num6 = value.typeId;
        if (num6 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num6, writer);
        }
        else
        {
            
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Decodes the seven fields written above. Fields that were skipped because they were zero or
	/// empty simply never reach their case, so they keep their prior values.
	/// </summary>
	private static global::PBMessage.GM_UseResult Read(global::PBMessage.GM_UseResult value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.m_Result = num2;
                    continue;
                }
			case 2:
            {
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    // The null guard leaves second_result unchanged if the reader returns null, while
			    // an incoming string replaces it.
			    string text = reader.ReadString();
                if (text != null)
                {
                    value.second_result = text;
                }
                continue;
			}
			case 3:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.m_RoleID = num2;
			        continue;
                }
			case 4:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.m_PackID = num2;
			        continue;
                }
			case 5:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.m_Grid = num2;
			        continue;
                }
			case 6:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        // Field 6 here is the 64-bit id, read with ReadInt64; in GM_UseRequest the
			        // same field number holds an int32 flag, so the numbers are local to each
			        // message.
			        long num3 = reader.ReadInt64();
                    value.m_GMID = num3;
			        continue;
                }
			case 7:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.typeId = num2;
			        continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseResult obj = new global::PBMessage.GM_UseResult();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// Writes each element of PackageItem as a repeated, length-delimited field 1, then the
	/// extension data. A null list writes no elements; an empty list also writes none.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseSealPropRequest value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseSealPropRequest))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSealPropRequest), ((object)value).GetType());
		}
		System.Collections.Generic.List<global::PBMessage.GM_UseRequest> list = value.PackageItem;
        if (list == null)
        {
            
        }
        else
        {
            // The list is walked through its struct enumerator, so changing the list during this
            // loop causes List<T> to throw.
            System.Collections.Generic.List<global::PBMessage.GM_UseRequest>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::PBMessage.GM_UseRequest lhs = enumerator.Current;
                // Every element repeats its own field 1 header; the elements are not packed
                // together, which is what lets the reader's do/while collect them one header at a
                // time.
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so the writer can put the
                // element's byte length before its content; the token returned here must be the
                // one passed to EndSubItem.
                pb::SubItemToken token = pb::ProtoWriter.StartSubItem(lhs, writer);
                // Overload resolution picks Write(GM_UseRequest, ProtoWriter), so each element
                // gets that method's exact-type check and its field layout.
                Write(lhs, writer);
                pb::ProtoWriter.EndSubItem(token, writer);
            }
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Collects repeated field 1 entries into GM_UseRequest objects. Each entry is decoded by the
	/// GM_UseRequest Read overload inside its own sub-item boundary.
	/// </summary>
	private static global::PBMessage.GM_UseSealPropRequest Read(global::PBMessage.GM_UseSealPropRequest value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSealPropRequest obj = new global::PBMessage.GM_UseSealPropRequest();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    // The list is taken from the target object; when PackageItem is null a new
                    // local list is created before any elements are added.
                    System.Collections.Generic.List<global::PBMessage.GM_UseRequest> list = value.PackageItem;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<global::PBMessage.GM_UseRequest>();
                    }
                    // The field number that started this run is saved so that TryReadFieldHeader
                    // only continues while the next header has the same number.
                    int field = reader.FieldNumber;
                    // A run of adjacent field-1 entries is consumed in this inner loop. If another
                    // field interrupts the run, the outer loop later comes back to case 1 for the
                    // next run.
                    do
                    {
                        System.Collections.Generic.List<global::PBMessage.GM_UseRequest> obj2 = list;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read loop stops at the element's end rather than
                        // the message's end.
                        pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read allocate a fresh GM_UseRequest for
                        // every element instead of merging several entries into one object.
                        global::PBMessage.GM_UseRequest item = Read((global::PBMessage.GM_UseRequest) null, reader);
                        // EndSubItem must follow with the same token; it checks that the nested
                        // read stopped at the sub-item boundary and restores the outer limit.
                        pb::ProtoReader.EndSubItem(token, reader);
                        obj2.Add(item);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseSealPropRequest obj = new global::PBMessage.GM_UseSealPropRequest();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseSealPropRequest obj = new global::PBMessage.GM_UseSealPropRequest();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// Writes all four fields on every call, zeros included, in the order int32, int64, uint32 and
	/// int32.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseSkill value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseSkill))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSkill), ((object)value).GetType());
		}
		int num = value.skillid;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
		long num2 = value.timet;
		pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt64((long)num2, writer);
		// fbid is unsigned, so it uses WriteUInt32; values up to uint.MaxValue take at most five
		// varint bytes, with no ten-byte sign extension.
		uint num3 = value.fbid;
		pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteUInt32((uint)num3, writer);
		int num4 = value.roleid;
		pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num4, writer);
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads the four GM_UseSkill fields, using a separate local type for each wire width.
	/// </summary>
	private static global::PBMessage.GM_UseSkill Read(global::PBMessage.GM_UseSkill value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.skillid = num2;
                    continue;
                }
			case 2:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        long num3 = reader.ReadInt64();
                    value.timet = num3;
			        continue;
                }
			case 3:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        // ReadUInt32 matches the writer's WriteUInt32; an int32 read here would show
			        // values above int.MaxValue as negative numbers.
			        uint num4 = reader.ReadUInt32();
                    value.fbid = num4;
			        continue;
                }
			case 4:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.roleid = num2;
			        continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseSkill obj = new global::PBMessage.GM_UseSkill();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// Writes skillId and cd as fields 1 and 2 on every call, even when zero, followed by the
	/// extension data.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseSkillReturn value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseSkillReturn))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSkillReturn), ((object)value).GetType());
		}
		int num = value.skillId;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
		int num2 = value.cd;
		pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num2, writer);
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads skillId and cd; later copies of the same field replace earlier ones.
	/// </summary>
	private static global::PBMessage.GM_UseSkillReturn Read(global::PBMessage.GM_UseSkillReturn value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkillReturn obj = new global::PBMessage.GM_UseSkillReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.skillId = num2;
                    continue;
                }
			case 2:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseSkillReturn obj = new global::PBMessage.GM_UseSkillReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.cd = num2;
			        continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseSkillReturn obj = new global::PBMessage.GM_UseSkillReturn();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseSkillReturn obj = new global::PBMessage.GM_UseSkillReturn();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// display is always written as field 1, while use_times is written as field 2 only when
	/// non-zero.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseTimeReturn value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseTimeReturn))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseTimeReturn), ((object)value).GetType());
		}
		int num = value.display;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
		int num2 = value.use_times;
        // With use_times = 0 the message holds just field 1; for display = 1 the whole output is
        // 0x08 0x01 plus any extension bytes.
        if (num2 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32((int)num2, writer);
        }
        else
        {
            
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads display and use_times. When field 2 was omitted because it was zero, the object keeps
	/// its current use_times.
	/// </summary>
	private static global::PBMessage.GM_UseTimeReturn Read(global::PBMessage.GM_UseTimeReturn value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseTimeReturn obj = new global::PBMessage.GM_UseTimeReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.display = num2;
                    continue;
                }
			case 2:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseTimeReturn obj = new global::PBMessage.GM_UseTimeReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.use_times = num2;
			        continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseTimeReturn obj = new global::PBMessage.GM_UseTimeReturn();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseTimeReturn obj = new global::PBMessage.GM_UseTimeReturn();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}

	   

	/// <summary>
	/// Writes the single int32 multiple as field 1 on every call, zero included.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseVIPVendor value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_UseVIPVendor))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseVIPVendor), ((object)value).GetType());
		}
		int num = value.multiple;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads field 1 into multiple; any other field number goes to extension data.
	/// </summary>
	private static global::PBMessage.GM_UseVIPVendor Read(global::PBMessage.GM_UseVIPVendor value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_UseVIPVendor obj = new global::PBMessage.GM_UseVIPVendor();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.multiple = num2;
                    continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_UseVIPVendor obj = new global::PBMessage.GM_UseVIPVendor();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_UseVIPVendor obj = new global::PBMessage.GM_UseVIPVendor();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}

   

	/// <summary>
	/// Writes version as field 1 when it is not null; an empty string is still written with length
	/// 0.
	/// </summary>
	private static void Write(global::PBMessage.GM_VerifyVersion value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_VerifyVersion))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VerifyVersion), ((object)value).GetType());
		}
        string text = value.version;
        if (text == null)
        {
            
        }
        else
        {
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
            pb::ProtoWriter.WriteString(text, writer);
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads version from field 1. A non-null incoming string replaces any existing value, while
	/// other fields become extension data.
	/// </summary>
	private static global::PBMessage.GM_VerifyVersion Read(global::PBMessage.GM_VerifyVersion value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
		    {
                if ((object)value == null)
                {
                    global::PBMessage.GM_VerifyVersion obj = new global::PBMessage.GM_VerifyVersion();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
		        string text = reader.ReadString();
                if (text != null)
                {
                    value.version = text;
                }
                continue;
		    }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_VerifyVersion obj = new global::PBMessage.GM_VerifyVersion();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        if ((object)value == null)
        {
            global::PBMessage.GM_VerifyVersion obj = new global::PBMessage.GM_VerifyVersion();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}



	/// <summary>
	/// result is always written as field 1; serverversion is written only when not null, and
	/// serverFlag only when non-zero. Field order is 1, 2, 3.
	/// </summary>
	private static void Write(global::PBMessage.GM_VerifyVersionReturn value, pb::ProtoWriter writer) {
		if (!((object)((object)value).GetType() == (object)typeof(global::PBMessage.GM_VerifyVersionReturn))) {
			pbc::TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VerifyVersionReturn), ((object)value).GetType());
		}
		int num = value.result;
		pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
		pb::ProtoWriter.WriteInt32((int)num, writer);
        string text = value.serverversion;
        // A null serverversion is skipped, but "" still produces header 0x12 and length 0x00.
        if (text == null)
        {
            
        }
        else
        {
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
            pb::ProtoWriter.WriteString(text, writer);
        }
		int num2 = value.serverFlag;
        // With serverFlag = 0 nothing is written for field 3; with serverFlag = 1 the bytes are
        // 0x18 0x01.
        if (num2 != 0)
        {
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(num2, writer);
        }
        else
        {
            
        }
		pb::ProtoWriter.AppendExtensionData(value, writer);
	}



	/// <summary>
	/// Reads the three GM_VerifyVersionReturn fields. Omitted fields (a null serverversion or a
	/// zero serverFlag on the sending side) leave the current values in place.
	/// </summary>
	private static global::PBMessage.GM_VerifyVersionReturn Read(global::PBMessage.GM_VerifyVersionReturn value, pb::ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_VerifyVersionReturn obj = new global::PBMessage.GM_VerifyVersionReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
                    int num2 = reader.ReadInt32();
                    value.result = num2;
                    continue;
                }
			case 2:
            {
                if ((object)value == null)
                {
                    global::PBMessage.GM_VerifyVersionReturn obj = new global::PBMessage.GM_VerifyVersionReturn();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    // The same null guard as the other string readers applies: only a non-null string
			    // overwrites serverversion.
			    string text = reader.ReadString();
                if (text != null)
                {
                    value.serverversion = text;
                }
                continue;
			}
			case 3:
                {
                    if ((object)value == null)
                    {
                        global::PBMessage.GM_VerifyVersionReturn obj = new global::PBMessage.GM_VerifyVersionReturn();
                        pb::ProtoReader.NoteObject(obj, reader);
                        value = obj;
                    }
			        int num2 = reader.ReadInt32();
                    value.serverFlag = num2;
			        continue;
                }
		    default: 
                if ((object)value == null)
                {
                    global::PBMessage.GM_VerifyVersionReturn obj = new global::PBMessage.GM_VerifyVersionReturn();
                    pb::ProtoReader.NoteObject(obj, reader);
                    value = obj;
                }
			    reader.AppendExtensionData(value);
			    continue;
			}
		}
        // Even with no fields on the wire, a new GM_VerifyVersionReturn is built and noted, so
        // this Read never returns null.
        if ((object)value == null)
        {
            global::PBMessage.GM_VerifyVersionReturn obj = new global::PBMessage.GM_VerifyVersionReturn();
            pb::ProtoReader.NoteObject(obj, reader);
            value = obj;
        }
		return value;
	}
}
