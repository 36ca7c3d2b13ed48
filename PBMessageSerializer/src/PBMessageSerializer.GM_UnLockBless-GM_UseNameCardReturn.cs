/*
 * Converts a set of PBMessage types to and from the protobuf wire format, as part of a
 * protobuf-net TypeModel, using ProtoWriter and ProtoReader. Each message type has a Write
 * overload that emits its fields in ascending field-number order and then any unknown fields kept
 * on the object. Most types also have a Read overload that loops over field headers until the
 * reader signals the end of the message. A Read fills the object passed in when there is one;
 * otherwise it creates an instance on the first field it sees and registers it with NoteObject,
 * and input with no fields still returns a new instance. Nested messages are written and read
 * through their own type's overload between StartSubItem and EndSubItem calls.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// gmid is written as field 1 on every call, even when it is zero, so a value of 0 still
	/// produces the header byte 08 followed by 00.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnLockBless obj, ProtoWriter writer) {
		// Rejects subclasses, because this method writes only the fields declared on this exact
		// type and would silently drop anything a subtype adds.
		if(obj.GetType() != typeof(global::PBMessage.GM_UnLockBless)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnLockBless), obj.GetType());
		long gmid = obj.gmid;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt64(gmid, writer);
		// Writes out any fields that an earlier Read stored with reader.AppendExtensionData, so
		// field numbers this code does not know survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Merges into obj when the caller supplies one. A field that appears twice ends with the last
	/// value read, and a field that is absent leaves obj's current value untouched.
	/// </summary>
	private static global::PBMessage.GM_UnLockBless Read(global::PBMessage.GM_UnLockBless obj, ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or the enclosing sub-item, which is
		// the only way this loop ends.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if(fieldNumber == 1) {
				// The instance is created on the first field rather than up front, and NoteObject
				// registers it with the reader before any value is assigned.
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBless(), reader);
				long gmid = reader.ReadInt64();
				obj.gmid = gmid;
			}
			else {
				// Any unrecognised field number is kept in the object's extension data instead of
				// being skipped, which is what lets Write replay it later.
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBless(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		// Covers input with no fields at all, so the caller gets a new instance rather than null.
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBless(), reader);
		return obj;
	}

	/// <summary>
	/// result is always written as field 1. blessdata becomes field 2 only when it is not null, so
	/// a missing nested message leaves no bytes on the wire.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnLockBlessReturn obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnLockBlessReturn)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnLockBlessReturn), obj.GetType());
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		global::PBMessage.GM_BlessData blessdata = obj.blessdata;
		if(blessdata != null) {
			// Field 2 with a length-delimited wire type produces the header byte 0x12, which is (2
			// << 3) | 2.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// StartSubItem and EndSubItem enclose the nested Write so that the length prefix of
			// the sub-message matches the bytes written between them. The calls must stay paired
			// and in this order.
			SubItemToken token = ProtoWriter.StartSubItem(blessdata, writer);
			Write(blessdata, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::PBMessage.GM_UnLockBlessReturn Read(global::PBMessage.GM_UnLockBlessReturn obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBlessReturn(), reader);
				int result = reader.ReadInt32();
				obj.result = result;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBlessReturn(), reader);
				// The current blessdata is handed to the nested Read as its target, so that Read
				// receives the instance already on obj instead of always starting from null.
				global::PBMessage.GM_BlessData blessdata = obj.blessdata;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::PBMessage.GM_BlessData val = Read(blessdata, reader);
				// EndSubItem checks that the nested Read consumed exactly the bytes of the
				// length-prefixed region before the outer loop continues.
				ProtoReader.EndSubItem(token, reader);
				global::PBMessage.GM_BlessData val2 = val;
				// obj.blessdata is replaced only when the nested Read returns a value, so a null
				// result never clears an existing instance.
				if(val2 != null) {
					obj.blessdata = val2;
				}
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBlessReturn(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnLockBlessReturn(), reader);
		return obj;
	}

	/// <summary>
	/// Both fields are written unconditionally. For example, PackID 5 and Count 0 encode as 08 05
	/// 10 00.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnlockGrid obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnlockGrid)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnlockGrid), obj.GetType());
		int packID = obj.PackID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(packID, writer);
		int count = obj.Count;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The single num local is reused for both int fields because each branch reads and assigns it
	/// before moving on.
	/// </summary>
	private static global::PBMessage.GM_UnlockGrid Read(global::PBMessage.GM_UnlockGrid obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGrid(), reader);
				num = reader.ReadInt32();
				obj.PackID = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGrid(), reader);
				num = reader.ReadInt32();
				obj.Count = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGrid(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGrid(), reader);
		return obj;
	}

	/// <summary>
	/// All three ints are always emitted as fields 1, 2 and 3. A negative value such as Result -1
	/// takes a 10-byte varint, because WriteInt32 sign-extends negative numbers.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnlockGridReturn obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnlockGridReturn)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnlockGridReturn), obj.GetType());
		int result = obj.Result;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int packID = obj.PackID;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(packID, writer);
		int count = obj.Count;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each branch overwrites one property. Fields missing from the input keep whatever values obj
	/// held before the call.
	/// </summary>
	private static global::PBMessage.GM_UnlockGridReturn Read(global::PBMessage.GM_UnlockGridReturn obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGridReturn(), reader);
				num = reader.ReadInt32();
				obj.Result = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGridReturn(), reader);
				num = reader.ReadInt32();
				obj.PackID = num;
			}
			else if(fieldNumber == 3) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGridReturn(), reader);
				num = reader.ReadInt32();
				obj.Count = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGridReturn(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockGridReturn(), reader);
		return obj;
	}

	/// <summary>
	/// fbtypeid and unlockstate are unsigned and are always written. A value of 4294967295 takes 5
	/// varint bytes.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnlockState obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnlockState)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnlockState), obj.GetType());
		uint fbtypeid = obj.fbtypeid;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbtypeid, writer);
		uint unlockstate = obj.unlockstate;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteUInt32(unlockstate, writer);
		// Each rankrecord element gets its own field-3 header, which is the unpacked form. The
		// values 1 and 2 encode as 18 01 18 02. A null rankrecord writes nothing for field 3.
		IEnumerable<int> rankrecord = obj.rankrecord;
		if(rankrecord != null) {
			using(IEnumerator<int> enumerator = rankrecord.GetEnumerator()) {
			while(enumerator.MoveNext()) {
				int num = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 3 is read from either the unpacked or the packed encoding, so input from writers using
	/// either style is accepted.
	/// </summary>
	private static global::PBMessage.GM_UnlockState Read(global::PBMessage.GM_UnlockState obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			uint num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockState(), reader);
				num = reader.ReadUInt32();
				obj.fbtypeid = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockState(), reader);
				num = reader.ReadUInt32();
				obj.unlockstate = num;
			}
			else if(fieldNumber == 3) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockState(), reader);
				// Values are appended to the list taken from rankrecord, or to a fresh list when
				// rankrecord is null. Appending rather than replacing means a repeated field 3
				// accumulates values.
				List<int> list = obj.rankrecord ?? new List<int>();
				// This is the unpacked case. The first value's header has already been read, and
				// TryReadFieldHeader consumes the next header only if it is field 3 again, so
				// consecutive entries are read in one pass.
				if(reader.WireType != global::ProtoBuf.WireType.String) {
					int fieldNumber2 = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(fieldNumber2));
				}
				else {
					// This is the packed case, with wire type String. The values 1 and 2 arrive as
					// 1A 02 01 02, and HasSubValue keeps reading varints until the two-byte region
					// is used up.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockState(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockState(), reader);
		return obj;
	}

	/// <summary>
	/// enumID and isSpecialEffect are written as fields 1 and 2 on every call, including when they
	/// are zero.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnlockSystem obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnlockSystem)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnlockSystem), obj.GetType());
		int enumID = obj.enumID;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(enumID, writer);
		int isSpecialEffect = obj.isSpecialEffect;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(isSpecialEffect, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::PBMessage.GM_UnlockSystem Read(global::PBMessage.GM_UnlockSystem obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystem(), reader);
				num = reader.ReadInt32();
				obj.enumID = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystem(), reader);
				num = reader.ReadInt32();
				obj.isSpecialEffect = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystem(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystem(), reader);
		return obj;
	}

	/// <summary>
	/// Each enumID entry is written unpacked under its own field-1 header, ahead of count. An empty
	/// or null list contributes no bytes for field 1.
	/// </summary>
	private static void Write(global::PBMessage.GM_UnlockSystemList obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UnlockSystemList)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UnlockSystemList), obj.GetType());
		IEnumerable<int> enumID = obj.enumID;
		if(enumID != null) {
			using(IEnumerator<int> enumerator = enumID.GetEnumerator()) {
			while(enumerator.MoveNext()) {
				int num = enumerator.Current;
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
			}
		}
		int count = obj.count;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::PBMessage.GM_UnlockSystemList Read(global::PBMessage.GM_UnlockSystemList obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystemList(), reader);
				// Like rankrecord above, field 1 accepts both the unpacked run of headers and a
				// single packed block. Values are appended to the list taken from enumID, or to a
				// fresh list when enumID is null.
				List<int> list = obj.enumID ?? new List<int>();
				if(reader.WireType != global::ProtoBuf.WireType.String) {
					int fieldNumber2 = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(fieldNumber2));
				}
				else {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
			else if(fieldNumber == 2) {
				// count is a plain scalar, so a repeated field 2 leaves only the last value.
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystemList(), reader);
				num = reader.ReadInt32();
				obj.count = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystemList(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UnlockSystemList(), reader);
		return obj;
	}

	/// <summary>
	/// fightval is the only declared field and is always written as field 1.
	/// </summary>
	private static void Write(global::PBMessage.GM_UPDATEFightVal obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UPDATEFightVal)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATEFightVal), obj.GetType());
		int fightval = obj.fightval;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(fightval, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// A message holding only fightval 0 still carries the bytes 08 00, and it reads back as 0
	/// whether those bytes are present or not.
	/// </summary>
	private static global::PBMessage.GM_UPDATEFightVal Read(global::PBMessage.GM_UPDATEFightVal obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UPDATEFightVal(), reader);
				int fightval = reader.ReadInt32();
				obj.fightval = fightval;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UPDATEFightVal(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UPDATEFightVal(), reader);
		return obj;
	}

	/// <summary>
	/// richies and hisrich are always written as fields 1 and 2, in that order, followed by any
	/// stored unknown fields.
	/// </summary>
	private static void Write(global::PBMessage.GM_UpdateGangRichies obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UpdateGangRichies)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UpdateGangRichies), obj.GetType());
		int richies = obj.richies;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(richies, writer);
		int hisrich = obj.hisrich;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(hisrich, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::PBMessage.GM_UpdateGangRichies Read(global::PBMessage.GM_UpdateGangRichies obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UpdateGangRichies(), reader);
				num = reader.ReadInt32();
				obj.richies = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UpdateGangRichies(), reader);
				num = reader.ReadInt32();
				obj.hisrich = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UpdateGangRichies(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UpdateGangRichies(), reader);
		return obj;
	}

	/// <summary>
	/// Only m_result is written unconditionally. objid and keytype are omitted when they are zero,
	/// so a message with m_result 3 and all else at its default encodes as just 08 03.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseCDkeyReturn obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UseCDkeyReturn)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseCDkeyReturn), obj.GetType());
		int m_result = obj.m_result;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_result, writer);
		int num = obj.objid;
		if(num != 0) {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = obj.keytype;
		if(num2 != 0) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		string cdkey = obj.cdkey;
		// Both null and the empty string skip field 4, so on the wire an empty cdkey and a missing
		// one look the same.
		if(cdkey != null && cdkey != "") {
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(cdkey, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Because objid, keytype and cdkey may be omitted by Write, a Read into an existing obj leaves
	/// those properties at their prior values whenever the fields are absent.
	/// </summary>
	private static global::PBMessage.GM_UseCDkeyReturn Read(global::PBMessage.GM_UseCDkeyReturn obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
				num = reader.ReadInt32();
				obj.m_result = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
				num = reader.ReadInt32();
				obj.objid = num;
			}
			else if(fieldNumber == 3) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
				num = reader.ReadInt32();
				obj.keytype = num;
			}
			else if(fieldNumber == 4) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
				string cdkey = reader.ReadString();
				// A null from ReadString leaves the existing cdkey in place rather than
				// overwriting it.
				if(cdkey != null) {
					obj.cdkey = cdkey;
				}
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseCDkeyReturn(), reader);
		return obj;
	}

	/// <summary>
	/// m_result is always written. Each GM_Object in objects becomes its own length-delimited
	/// field-2 entry, and usedcount is written only when it is not zero.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseGiftBagResult obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UseGiftBagResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseGiftBagResult), obj.GetType());
		int m_result = obj.m_result;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_result, writer);
		IEnumerable<global::PBMessage.GM_Object> objects = obj.objects;
		if(objects != null) {
			using(IEnumerator<global::PBMessage.GM_Object> enumerator = objects.GetEnumerator()) {
			while(enumerator.MoveNext()) {
				global::PBMessage.GM_Object val = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// Each element gets its own StartSubItem and EndSubItem pair, so every GM_Object
				// carries its own length prefix. A null element is passed to StartSubItem and
				// Write as it is.
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			}
		}
		int usedcount = obj.usedcount;
		if(usedcount != 0) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(usedcount, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static global::PBMessage.GM_UseGiftBagResult Read(global::PBMessage.GM_UseGiftBagResult obj, ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			int num;
			if(fieldNumber == 1) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseGiftBagResult(), reader);
				num = reader.ReadInt32();
				obj.m_result = num;
			}
			else if(fieldNumber == 2) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseGiftBagResult(), reader);
				List<global::PBMessage.GM_Object> list = obj.objects ?? new List<global::PBMessage.GM_Object>();
				// num stores the field number so that the do-while loop can collect a run of
				// consecutive field-2 entries with TryReadFieldHeader.
				num = reader.FieldNumber;
				do {
					List<global::PBMessage.GM_Object> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a new GM_Object for each entry, so
					// elements are never merged into one another.
					global::PBMessage.GM_Object val = Read((global::PBMessage.GM_Object)null, reader);
					ProtoReader.EndSubItem(token, reader);
					// Elements are appended to the list taken from objects, or to a fresh list
					// when objects is null, in the order they appear on the wire.
					list2.Add(val);
				} while (reader.TryReadFieldHeader(num));
			}
			else if(fieldNumber == 3) {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseGiftBagResult(), reader);
				num = reader.ReadInt32();
				obj.usedcount = num;
			}
			else {
				if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseGiftBagResult(), reader);
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) ProtoReader.NoteObject(obj = new global::PBMessage.GM_UseGiftBagResult(), reader);
		return obj;
	}

	/// <summary>
	/// result is the only declared field. It is written as field 1 even when it is zero, followed
	/// by any stored extension data.
	/// </summary>
	private static void Write(global::PBMessage.GM_UseNameCardReturn obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(global::PBMessage.GM_UseNameCardReturn)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseNameCardReturn), obj.GetType());
		int result = obj.result;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
