/*
 * Converts a set of game-message classes to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each message type has a Write overload
 * that emits its fields in field-number order. Most types also have a Read overload that rebuilds
 * an instance from a reader. List-holding messages nest their elements: the parent's Write calls
 * the element type's Write inside a length-prefixed sub-item, and the parent's Read calls the
 * element's Read with null between StartSubItem and EndSubItem. Unknown fields pass through
 * extension data in both directions, so fields this code does not handle survive a
 * read-then-write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Serializes a GM_ActiveList as field 1 (count, varint) followed by one field-2 sub-message
	/// per element of activeDatas, then any stored extension fields. The writer must already be
	/// positioned where this message's body belongs; a parent or the type model supplies the
	/// surrounding length prefix.
	/// </summary>
	private static void Write(PBMessage.GM_ActiveList a, ProtoWriter b) {
		// Only the exact type is accepted; a subclass instance throws here rather than being
		// written with the base class's field layout.
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_ActiveList)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActiveList), ((object)a).GetType());
		}
		// count is written even when it is zero, so field 1 is always present. For example, count
		// = 3 gives tag byte (1 << 3) | 0 = 8 followed by the varint 3.
		int num = a.count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		List<PBMessage.GM_Active> activeDatas = a.activeDatas;
		// A null list writes nothing for field 2; on the wire this cannot be told apart from an
		// empty list.
		if (activeDatas != null) {
			List<PBMessage.GM_Active>.Enumerator enumerator = activeDatas.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					PBMessage.GM_Active current = enumerator.Current;
					// Each element gets its own field header (tag (2 << 3) | 2 = 18), so the
					// repeated field is written unpacked, one length-delimited record per item.
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested body so that the writer can
					// emit its length prefix. The token must be passed back to EndSubItem for the
					// same element before the next header is written.
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					// Overload resolution on the element's static type picks the GM_Active Write
					// overload.
					Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			} finally {
				((System.IDisposable)(object)enumerator).Dispose();
			}
		}
		// Writes back any unknown fields that were kept on the object when it was read, after all
		// known fields.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads fields until the end of the current message or sub-item and merges them into a, which
	/// may be null. A fresh instance is created on the first field when a is null. The method never
	/// returns null: an empty body still yields a new, registered instance.
	/// </summary>
	private static PBMessage.GM_ActiveList Read(PBMessage.GM_ActiveList a, ProtoReader b) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
		// loop. Fields may arrive in any order and may repeat; a repeated scalar keeps the last
		// value read.
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				// The instance is created lazily inside every branch so that the first field read,
				// whichever it is, creates it exactly once.
				if ((object)a == null) {
					PBMessage.GM_ActiveList gM_ActiveList;
					// NoteObject registers the new instance with the reader before any of its
					// fields are filled, which protobuf-net needs for reference tracking.
					ProtoReader.NoteObject(gM_ActiveList = new PBMessage.GM_ActiveList(), b);
					a = gM_ActiveList;
				}
				int num = a.count = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_ActiveList gM_ActiveList2;
					ProtoReader.NoteObject(gM_ActiveList2 = new PBMessage.GM_ActiveList(), b);
					a = gM_ActiveList2;
				}
				List<PBMessage.GM_Active> val = a.activeDatas;
				if (val == null) {
					val = new List<PBMessage.GM_Active>();
				}
				// Captures the current field number so that TryReadFieldHeader below only consumes
				// a following header with the same number.
				fieldNumber = b.FieldNumber;
				// Consecutive field-2 records are read in this inner loop. If another field comes
				// between them, the outer loop reaches this branch again and continues adding to
				// the list it fetches from activeDatas.
				do {
					List<PBMessage.GM_Active> obj2 = val;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Passing null makes the element Read create a new GM_Active for every record
					// instead of merging into an existing one.
					PBMessage.GM_Active item = Read((PBMessage.GM_Active)null, b);
					ProtoReader.EndSubItem(token, b);
					obj2.Add(item);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			// Any other field number is stored as extension data, so it is kept rather than
			// dropped or treated as an error.
			if ((object)a == null) {
				PBMessage.GM_ActiveList gM_ActiveList3;
				ProtoReader.NoteObject(gM_ActiveList3 = new PBMessage.GM_ActiveList(), b);
				a = gM_ActiveList3;
			}
			b.AppendExtensionData(a);
		}
		// Covers an empty message body, where no field created the instance inside the loop.
		if ((object)a == null) {
			PBMessage.GM_ActiveList gM_ActiveList4;
			ProtoReader.NoteObject(gM_ActiveList4 = new PBMessage.GM_ActiveList(), b);
			a = gM_ActiveList4;
		}
		return a;
	}

	/// <summary>
	/// Writes both fields as varints, objectID as field 1 and objectNum as field 2, always
	/// including zero values; this type has no nested or optional fields.
	/// </summary>
	private static void Write(PBMessage.GM_Activeness_GiftItme a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_Activeness_GiftItme)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Activeness_GiftItme), ((object)a).GetType());
		}
		int num = a.objectID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.objectNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Same lazy-create and merge pattern as the other Read methods: field 1 sets objectID, field 2
	/// sets objectNum, and anything else goes to extension data.
	/// </summary>
	private static PBMessage.GM_Activeness_GiftItme Read(PBMessage.GM_Activeness_GiftItme a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_GiftItme gM_Activeness_GiftItme;
					ProtoReader.NoteObject(gM_Activeness_GiftItme = new PBMessage.GM_Activeness_GiftItme(), b);
					a = gM_Activeness_GiftItme;
				}
				int num = a.objectID = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_GiftItme gM_Activeness_GiftItme2;
					ProtoReader.NoteObject(gM_Activeness_GiftItme2 = new PBMessage.GM_Activeness_GiftItme(), b);
					a = gM_Activeness_GiftItme2;
				}
				int num2 = a.objectNum = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_Activeness_GiftItme gM_Activeness_GiftItme3;
				ProtoReader.NoteObject(gM_Activeness_GiftItme3 = new PBMessage.GM_Activeness_GiftItme(), b);
				a = gM_Activeness_GiftItme3;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_Activeness_GiftItme gM_Activeness_GiftItme4;
			ProtoReader.NoteObject(gM_Activeness_GiftItme4 = new PBMessage.GM_Activeness_GiftItme(), b);
			a = gM_Activeness_GiftItme4;
		}
		return a;
	}

	/// <summary>
	/// Writes four varint int32 fields in number order: index (1), curCount (2), needCount (3) and
	/// value (4). All four are always written, so a reader always sees each tag once per written
	/// message.
	/// </summary>
	private static void Write(PBMessage.GM_Activeness_Item a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_Activeness_Item)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Activeness_Item), ((object)a).GetType());
		}
		int num = a.index;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.curCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		int num3 = a.needCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num3, b);
		int num4 = a.value;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(num4, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Each of fields 1 to 4 assigns the matching int field. A field missing from the input leaves
	/// whatever value the new or passed-in instance already held.
	/// </summary>
	private static PBMessage.GM_Activeness_Item Read(PBMessage.GM_Activeness_Item a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Item gM_Activeness_Item;
					ProtoReader.NoteObject(gM_Activeness_Item = new PBMessage.GM_Activeness_Item(), b);
					a = gM_Activeness_Item;
				}
				int num = a.index = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Item gM_Activeness_Item2;
					ProtoReader.NoteObject(gM_Activeness_Item2 = new PBMessage.GM_Activeness_Item(), b);
					a = gM_Activeness_Item2;
				}
				int num2 = a.curCount = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 3) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Item gM_Activeness_Item3;
					ProtoReader.NoteObject(gM_Activeness_Item3 = new PBMessage.GM_Activeness_Item(), b);
					a = gM_Activeness_Item3;
				}
				int num3 = a.needCount = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 4) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Item gM_Activeness_Item4;
					ProtoReader.NoteObject(gM_Activeness_Item4 = new PBMessage.GM_Activeness_Item(), b);
					a = gM_Activeness_Item4;
				}
				int num4 = a.value = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_Activeness_Item gM_Activeness_Item5;
				ProtoReader.NoteObject(gM_Activeness_Item5 = new PBMessage.GM_Activeness_Item(), b);
				a = gM_Activeness_Item5;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_Activeness_Item gM_Activeness_Item6;
			ProtoReader.NoteObject(gM_Activeness_Item6 = new PBMessage.GM_Activeness_Item(), b);
			a = gM_Activeness_Item6;
		}
		return a;
	}

	/// <summary>
	/// Single-field message: giftPos as varint field 1, written even when zero.
	/// </summary>
	private static void Write(PBMessage.GM_Activeness_OpenGiftRequest a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_Activeness_OpenGiftRequest)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Activeness_OpenGiftRequest), ((object)a).GetType());
		}
		int num = a.giftPos;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads giftPos from field 1 and routes every other field to extension data.
	/// </summary>
	private static PBMessage.GM_Activeness_OpenGiftRequest Read(PBMessage.GM_Activeness_OpenGiftRequest a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_OpenGiftRequest gM_Activeness_OpenGiftRequest;
					ProtoReader.NoteObject(gM_Activeness_OpenGiftRequest = new PBMessage.GM_Activeness_OpenGiftRequest(), b);
					a = gM_Activeness_OpenGiftRequest;
				}
				int num = a.giftPos = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_Activeness_OpenGiftRequest gM_Activeness_OpenGiftRequest2;
				ProtoReader.NoteObject(gM_Activeness_OpenGiftRequest2 = new PBMessage.GM_Activeness_OpenGiftRequest(), b);
				a = gM_Activeness_OpenGiftRequest2;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_Activeness_OpenGiftRequest gM_Activeness_OpenGiftRequest3;
			ProtoReader.NoteObject(gM_Activeness_OpenGiftRequest3 = new PBMessage.GM_Activeness_OpenGiftRequest(), b);
			a = gM_Activeness_OpenGiftRequest3;
		}
		return a;
	}

	/// <summary>
	/// Writes result (1), then the item list as repeated sub-messages (2), then restValue (3) and
	/// maxPos (4), keeping field-number order even though the list sits between the scalars.
	/// </summary>
	private static void Write(PBMessage.GM_Activeness_OpenGiftResult a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_Activeness_OpenGiftResult)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Activeness_OpenGiftResult), ((object)a).GetType());
		}
		int num = a.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		// A null item list writes no field-2 records at all; every other field is still written.
		List<PBMessage.GM_Activeness_GiftItme> item = a.item;
		if (item != null) {
			List<PBMessage.GM_Activeness_GiftItme>.Enumerator enumerator = item.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					PBMessage.GM_Activeness_GiftItme current = enumerator.Current;
					// Header tag (2 << 3) | 2 = 18 precedes each GM_Activeness_GiftItme body,
					// which the GiftItme Write overload produces inside the sub-item.
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			} finally {
				((System.IDisposable)(object)enumerator).Dispose();
			}
		}
		int num2 = a.restValue;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		int num3 = a.maxPos;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(num3, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Merges fields 1 to 4 into a, reading field 2 elements through the GiftItme Read overload.
	/// Because the loop dispatches on field number, restValue and maxPos are read correctly even if
	/// they arrive before the list.
	/// </summary>
	private static PBMessage.GM_Activeness_OpenGiftResult Read(PBMessage.GM_Activeness_OpenGiftResult a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult;
					ProtoReader.NoteObject(gM_Activeness_OpenGiftResult = new PBMessage.GM_Activeness_OpenGiftResult(), b);
					a = gM_Activeness_OpenGiftResult;
				}
				int num = a.result = b.ReadInt32();
				continue;
			}
			// The list branch reads every directly following field-2 record in one pass, then
			// returns to the outer loop with the next header still unread.
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult2;
					ProtoReader.NoteObject(gM_Activeness_OpenGiftResult2 = new PBMessage.GM_Activeness_OpenGiftResult(), b);
					a = gM_Activeness_OpenGiftResult2;
				}
				List<PBMessage.GM_Activeness_GiftItme> val = a.item;
				if (val == null) {
					val = new List<PBMessage.GM_Activeness_GiftItme>();
				}
				fieldNumber = b.FieldNumber;
				do {
					List<PBMessage.GM_Activeness_GiftItme> obj2 = val;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Null here makes every record produce a new GM_Activeness_GiftItme, read up
					// to the end of its own sub-item.
					PBMessage.GM_Activeness_GiftItme item = Read((PBMessage.GM_Activeness_GiftItme)null, b);
					ProtoReader.EndSubItem(token, b);
					obj2.Add(item);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (fieldNumber == 3) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult3;
					ProtoReader.NoteObject(gM_Activeness_OpenGiftResult3 = new PBMessage.GM_Activeness_OpenGiftResult(), b);
					a = gM_Activeness_OpenGiftResult3;
				}
				int num2 = a.restValue = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 4) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult4;
					ProtoReader.NoteObject(gM_Activeness_OpenGiftResult4 = new PBMessage.GM_Activeness_OpenGiftResult(), b);
					a = gM_Activeness_OpenGiftResult4;
				}
				int num3 = a.maxPos = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult5;
				ProtoReader.NoteObject(gM_Activeness_OpenGiftResult5 = new PBMessage.GM_Activeness_OpenGiftResult(), b);
				a = gM_Activeness_OpenGiftResult5;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_Activeness_OpenGiftResult gM_Activeness_OpenGiftResult6;
			ProtoReader.NoteObject(gM_Activeness_OpenGiftResult6 = new PBMessage.GM_Activeness_OpenGiftResult(), b);
			a = gM_Activeness_OpenGiftResult6;
		}
		return a;
	}

	/// <summary>
	/// Here the repeated sub-message list is field 1 (tag (1 &lt;&lt; 3) | 2 = 10 per element),
	/// followed by the varints openBoxCount (2) and restValue (3).
	/// </summary>
	private static void Write(PBMessage.GM_Activeness_Request a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_Activeness_Request)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Activeness_Request), ((object)a).GetType());
		}
		List<PBMessage.GM_Activeness_Item> item = a.item;
		if (item != null) {
			List<PBMessage.GM_Activeness_Item>.Enumerator enumerator = item.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					PBMessage.GM_Activeness_Item current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			} finally {
				((System.IDisposable)(object)enumerator).Dispose();
			}
		}
		int num = a.openBoxCount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.restValue;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 is the element list, read as GM_Activeness_Item sub-messages; fields 2 and 3 are
	/// int32 values; anything else goes to extension data.
	/// </summary>
	private static PBMessage.GM_Activeness_Request Read(PBMessage.GM_Activeness_Request a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Request gM_Activeness_Request;
					ProtoReader.NoteObject(gM_Activeness_Request = new PBMessage.GM_Activeness_Request(), b);
					a = gM_Activeness_Request;
				}
				List<PBMessage.GM_Activeness_Item> val = a.item;
				if (val == null) {
					val = new List<PBMessage.GM_Activeness_Item>();
				}
				// The saved number lets TryReadFieldHeader keep consuming field-1 records and stop
				// at the first header with a different number.
				fieldNumber = b.FieldNumber;
				do {
					List<PBMessage.GM_Activeness_Item> obj = val;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Reads one GM_Activeness_Item bounded by the sub-item token, so its loop ends
					// at the element's length and does not run into the parent's fields.
					PBMessage.GM_Activeness_Item item = Read((PBMessage.GM_Activeness_Item)null, b);
					ProtoReader.EndSubItem(token, b);
					obj.Add(item);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Request gM_Activeness_Request2;
					ProtoReader.NoteObject(gM_Activeness_Request2 = new PBMessage.GM_Activeness_Request(), b);
					a = gM_Activeness_Request2;
				}
				int num = a.openBoxCount = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 3) {
				if ((object)a == null) {
					PBMessage.GM_Activeness_Request gM_Activeness_Request3;
					ProtoReader.NoteObject(gM_Activeness_Request3 = new PBMessage.GM_Activeness_Request(), b);
					a = gM_Activeness_Request3;
				}
				int num2 = a.restValue = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_Activeness_Request gM_Activeness_Request4;
				ProtoReader.NoteObject(gM_Activeness_Request4 = new PBMessage.GM_Activeness_Request(), b);
				a = gM_Activeness_Request4;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_Activeness_Request gM_Activeness_Request5;
			ProtoReader.NoteObject(gM_Activeness_Request5 = new PBMessage.GM_Activeness_Request(), b);
			a = gM_Activeness_Request5;
		}
		return a;
	}

	/// <summary>
	/// Single varint field: prizeId as field 1, always written.
	/// </summary>
	private static void Write(PBMessage.GM_ActivePrize a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_ActivePrize)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivePrize), ((object)a).GetType());
		}
		int num = a.prizeId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads prizeId from field 1; any other field goes to extension data.
	/// </summary>
	private static PBMessage.GM_ActivePrize Read(PBMessage.GM_ActivePrize a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_ActivePrize gM_ActivePrize;
					ProtoReader.NoteObject(gM_ActivePrize = new PBMessage.GM_ActivePrize(), b);
					a = gM_ActivePrize;
				}
				int num = a.prizeId = b.ReadInt32();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_ActivePrize gM_ActivePrize2;
				ProtoReader.NoteObject(gM_ActivePrize2 = new PBMessage.GM_ActivePrize(), b);
				a = gM_ActivePrize2;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_ActivePrize gM_ActivePrize3;
			ProtoReader.NoteObject(gM_ActivePrize3 = new PBMessage.GM_ActivePrize(), b);
			a = gM_ActivePrize3;
		}
		return a;
	}

	/// <summary>
	/// Writes signFlag (1) and getNum (2) as varints, then one field-3 sub-message per entry of
	/// PrizeList (tag (3 &lt;&lt; 3) | 2 = 26 each).
	/// </summary>
	private static void Write(PBMessage.GM_ActivePrizesReturn a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_ActivePrizesReturn)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActivePrizesReturn), ((object)a).GetType());
		}
		int num = a.signFlag;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.getNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		List<PBMessage.GM_ActivePrize> prizeList = a.PrizeList;
		if (prizeList != null) {
			List<PBMessage.GM_ActivePrize>.Enumerator enumerator = prizeList.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					PBMessage.GM_ActivePrize current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			} finally {
				((System.IDisposable)(object)enumerator).Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields 1 and 2 set the int values; field 3 reads runs of GM_ActivePrize sub-messages; the
	/// method always returns an instance.
	/// </summary>
	private static PBMessage.GM_ActivePrizesReturn Read(PBMessage.GM_ActivePrizesReturn a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_ActivePrizesReturn gM_ActivePrizesReturn;
					ProtoReader.NoteObject(gM_ActivePrizesReturn = new PBMessage.GM_ActivePrizesReturn(), b);
					a = gM_ActivePrizesReturn;
				}
				int num = a.signFlag = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_ActivePrizesReturn gM_ActivePrizesReturn2;
					ProtoReader.NoteObject(gM_ActivePrizesReturn2 = new PBMessage.GM_ActivePrizesReturn(), b);
					a = gM_ActivePrizesReturn2;
				}
				int num2 = a.getNum = b.ReadInt32();
				continue;
			}
			// Consecutive field-3 records are consumed by the inner do-while; each one calls the
			// ActivePrize Read with null and then closes its sub-item.
			if (fieldNumber == 3) {
				if ((object)a == null) {
					PBMessage.GM_ActivePrizesReturn gM_ActivePrizesReturn3;
					ProtoReader.NoteObject(gM_ActivePrizesReturn3 = new PBMessage.GM_ActivePrizesReturn(), b);
					a = gM_ActivePrizesReturn3;
				}
				List<PBMessage.GM_ActivePrize> val = a.PrizeList;
				if (val == null) {
					val = new List<PBMessage.GM_ActivePrize>();
				}
				fieldNumber = b.FieldNumber;
				do {
					List<PBMessage.GM_ActivePrize> obj2 = val;
					SubItemToken token = ProtoReader.StartSubItem(b);
					PBMessage.GM_ActivePrize item = Read((PBMessage.GM_ActivePrize)null, b);
					ProtoReader.EndSubItem(token, b);
					obj2.Add(item);
				} while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_ActivePrizesReturn gM_ActivePrizesReturn4;
				ProtoReader.NoteObject(gM_ActivePrizesReturn4 = new PBMessage.GM_ActivePrizesReturn(), b);
				a = gM_ActivePrizesReturn4;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_ActivePrizesReturn gM_ActivePrizesReturn5;
			ProtoReader.NoteObject(gM_ActivePrizesReturn5 = new PBMessage.GM_ActivePrizesReturn(), b);
			a = gM_ActivePrizesReturn5;
		}
		return a;
	}

	/// <summary>
	/// Writes skillid (1) and fuwenid (2) unconditionally, and gmid (3) as a 64-bit varint only
	/// when it is nonzero.
	/// </summary>
	private static void Write(PBMessage.GM_ActiveSkillFuwen a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_ActiveSkillFuwen)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActiveSkillFuwen), ((object)a).GetType());
		}
		int num = a.skillid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.fuwenid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		long num3 = a.gmid;
		// Skipping zero keeps field 3 off the wire in the common empty case; a reader that sees no
		// field 3 leaves gmid as the instance already held it. For example, gmid = 0 adds no
		// bytes, while gmid = 5 adds tag 24 and the varint 5.
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt64(num3, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads fields 1 and 2 as int32 and field 3 as int64, creating the instance on the first
	/// field. Unknown fields are stored as extension data.
	/// </summary>
	private static PBMessage.GM_ActiveSkillFuwen Read(PBMessage.GM_ActiveSkillFuwen a, ProtoReader b) {
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0) {
			if (fieldNumber == 1) {
				if ((object)a == null) {
					PBMessage.GM_ActiveSkillFuwen gM_ActiveSkillFuwen;
					ProtoReader.NoteObject(gM_ActiveSkillFuwen = new PBMessage.GM_ActiveSkillFuwen(), b);
					a = gM_ActiveSkillFuwen;
				}
				int num = a.skillid = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 2) {
				if ((object)a == null) {
					PBMessage.GM_ActiveSkillFuwen gM_ActiveSkillFuwen2;
					ProtoReader.NoteObject(gM_ActiveSkillFuwen2 = new PBMessage.GM_ActiveSkillFuwen(), b);
					a = gM_ActiveSkillFuwen2;
				}
				int num2 = a.fuwenid = b.ReadInt32();
				continue;
			}
			if (fieldNumber == 3) {
				if ((object)a == null) {
					PBMessage.GM_ActiveSkillFuwen gM_ActiveSkillFuwen3;
					ProtoReader.NoteObject(gM_ActiveSkillFuwen3 = new PBMessage.GM_ActiveSkillFuwen(), b);
					a = gM_ActiveSkillFuwen3;
				}
				// ReadInt64 matches the WriteInt64 used for gmid on the write side; reading this
				// field as int32 would not accept 64-bit values.
				long num3 = a.gmid = b.ReadInt64();
				continue;
			}
			if ((object)a == null) {
				PBMessage.GM_ActiveSkillFuwen gM_ActiveSkillFuwen4;
				ProtoReader.NoteObject(gM_ActiveSkillFuwen4 = new PBMessage.GM_ActiveSkillFuwen(), b);
				a = gM_ActiveSkillFuwen4;
			}
			b.AppendExtensionData(a);
		}
		if ((object)a == null) {
			PBMessage.GM_ActiveSkillFuwen gM_ActiveSkillFuwen5;
			ProtoReader.NoteObject(gM_ActiveSkillFuwen5 = new PBMessage.GM_ActiveSkillFuwen(), b);
			a = gM_ActiveSkillFuwen5;
		}
		return a;
	}

	/// <summary>
	/// Writes roleid (1) and count (2) as varints, then one field-3 sub-message per
	/// GM_ActiveSkillFuwen in skillfuwen, then extension data. count is written as its own field,
	/// and nothing here ties it to the list length.
	/// </summary>
	private static void Write(PBMessage.GM_ActiveSkillFuwenList a, ProtoWriter b) {
		if ((object)((object)a).GetType() != (object)typeof(PBMessage.GM_ActiveSkillFuwenList)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActiveSkillFuwenList), ((object)a).GetType());
		}
		int num = a.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(num, b);
		int num2 = a.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
		List<PBMessage.GM_ActiveSkillFuwen> skillfuwen = a.skillfuwen;
		// A null skillfuwen list writes no field-3 records.
		if (skillfuwen != null) {
			List<PBMessage.GM_ActiveSkillFuwen>.Enumerator enumerator = skillfuwen.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					PBMessage.GM_ActiveSkillFuwen current = enumerator.Current;
					// Tag (3 << 3) | 2 = 26; each element body is written by the
					// GM_ActiveSkillFuwen overload, which may omit its gmid field when that value
					// is zero.
					ProtoWriter.WriteFieldHeader(3, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			} finally {
				((System.IDisposable)(object)enumerator).Dispose();
			}
		}
		// Extension data follows all known fields, matching the other Write overloads in this
		// class.
		ProtoWriter.AppendExtensionData(a, b);
	}
}
