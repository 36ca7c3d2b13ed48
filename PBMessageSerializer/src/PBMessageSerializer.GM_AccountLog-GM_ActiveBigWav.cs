/*
 * Converts six message types to and from the protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader inside a TypeModel subclass. Each Write checks the exact runtime
 * type, then writes the known fields in ascending field-number order as a header followed by a
 * value, skipping some fields when they are null, empty or zero, and finally appends any stored
 * extension data. Each Read loops over field headers until the reader reports none left. It
 * creates the object lazily on the first field, registers it with NoteObject, dispatches on the
 * field number, and stores unknown fields as extension data. Nested messages and repeated entries
 * are wrapped in StartSubItem/EndSubItem token pairs, and they recurse into the Write or Read
 * overload picked by the static type of the nested value.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel {
		/// <summary>
		/// Fields 1 and 4 are written unconditionally, so a zero platformID still costs a header
		/// plus a one-byte varint. String fields 2 to 6 are skipped only when null, but 7 to 9 are
		/// also skipped when empty. For example, ditchID "" emits header 2 with a zero-length
		/// string, while idfa "" emits nothing.
		/// </summary>
		private static void Write(PBMessage.GM_AccountLog obj, ProtoBuf.ProtoWriter writer) {
			// The comparison is exact, so an instance of a derived class fails here and goes to
			// ThrowUnexpectedSubtype instead of being written as the base message.
			if(obj.GetType() != typeof(PBMessage.GM_AccountLog))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountLog), obj.GetType());
			{
				int val = obj.platformID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				string val = obj.ditchID;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.version;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				int val = obj.accountID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				string val = obj.macAddress;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.deviceUUID;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.idfa;
				// An empty idfa is omitted entirely, so after a round trip the reader leaves idfa
				// at whatever value the constructor gave it rather than setting it to "".
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.deviceType;
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.networkType;
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			// Unknown fields that Read stored through AppendExtensionData are re-emitted here,
			// after all known fields, so they survive a read-then-write cycle.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// The obj argument may be an existing instance to merge into, or null. Fields present in
		/// the stream overwrite its values, and fields absent from the stream leave them untouched.
		/// </summary>
		private static PBMessage.GM_AccountLog Read(PBMessage.GM_AccountLog obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			// ReadFieldHeader yields zero or less at the end of the current sub-item or stream.
			// This ends the loop without consuming bytes beyond this message's boundary.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					// Creation is deferred until a field actually arrives. The new instance is
					// handed to NoteObject straight away, before any of its fields are filled, so
					// the reader knows about it from the start.
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.platformID = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					// A null result leaves any value already on a merged instance in place,
					// instead of clearing it.
					if (val != null)
					obj.ditchID = val;
				} continue;;
				case 3:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.version = val;
				} continue;;
				case 4:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.accountID = val;
				} continue;;
				case 5:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.macAddress = val;
				} continue;;
				case 6:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.deviceUUID = val;
				} continue;;
				case 7:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.idfa = val;
				} continue;;
				case 8:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.deviceType = val;
				} continue;;
				case 9:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.networkType = val;
				} continue;;
				// Any field number not listed above, for example 12, is kept as raw extension data
				// on obj instead of being discarded.
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountLog();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_AccountLog();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		/// <summary>
		/// Writes account name and password as fields 1 and 2 when non-null, and platform as field
		/// 3 only when non-zero. The nested log goes out as embedded message 4.
		/// </summary>
		private static void Write(PBMessage.GM_AccountRequest obj, ProtoBuf.ProtoWriter writer) {
			if(obj.GetType() != typeof(PBMessage.GM_AccountRequest))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountRequest), obj.GetType());
			{
				string val = obj.m_AccountName;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.m_Password;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				int val = obj.platform;
				// A platform of 0 is not written. On reading, the field is absent, so platform
				// keeps its constructor value.
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			{
				// The nested message is length-delimited, hence wire type String. StartSubItem
				// opens a length-prefixed region, the GM_AccountLog overload fills it, and
				// EndSubItem closes it with the token. The three calls must stay in this order and
				// be paired.
				PBMessage.GM_AccountLog val = obj.accountLogInfo;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
					Write(val, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static PBMessage.GM_AccountRequest Read(PBMessage.GM_AccountRequest obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.m_AccountName = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.m_Password = val;
				} continue;;
				case 3:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.platform = val;
				} continue;;
				case 4:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// The current nested value is passed in so that its Read merges into it.
					// Example: two field-4 blocks, the first carrying platformID 3 and the second
					// accountID 7, yield one GM_AccountLog holding both values.
					PBMessage.GM_AccountLog prev = obj.accountLogInfo;
					// The token bounds the nested read. Read's header loop stops at the
					// sub-message end, and EndSubItem checks and restores the outer position.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PBMessage.GM_AccountLog val = Read(prev, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if(val != null)
						obj.accountLogInfo = val;
				} continue;;
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_AccountRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		/// <summary>
		/// Fields 1 and 2 are always written, 3 only when non-null, and 4 to 6 only when non-zero.
		/// A zero server ID or state therefore reads back as the constructor default.
		/// </summary>
		private static void Write(PBMessage.GM_AccountReturn obj, ProtoBuf.ProtoWriter writer) {
			if(obj.GetType() != typeof(PBMessage.GM_AccountReturn))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_AccountReturn), obj.GetType());
			{
				int val = obj.m_Result;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				int val = obj.m_AccountID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				string val = obj.m_RandStr;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				int val = obj.m_lastloginServerID;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			{
				int val = obj.m_lastloginServerID2;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			{
				int val = obj.m_lastloginServerState;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static PBMessage.GM_AccountReturn Read(PBMessage.GM_AccountReturn obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			// Same loop as the other Read methods: the fields are plain varints or strings with no
			// nesting, and unknown numbers go to extension data.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_Result = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_AccountID = val;
				} continue;;
				case 3:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.m_RandStr = val;
				} continue;;
				case 4:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_lastloginServerID = val;
				} continue;;
				case 5:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_lastloginServerID2 = val;
				} continue;;
				case 6:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_lastloginServerState = val;
				} continue;;
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_AccountReturn();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_AccountReturn();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		/// <summary>
		/// Writes result, state, two texts and reward count as scalars. It also writes two repeated
		/// embedded-message fields, 5 and 6, each element through its own type's Write overload.
		/// </summary>
		private static void Write(PBMessage.GM_AchieveResult obj, ProtoBuf.ProtoWriter writer) {
			if(obj.GetType() != typeof(PBMessage.GM_AchieveResult))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_AchieveResult), obj.GetType());
			{
				int val = obj.m_result;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				int val = obj.m_state;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			{
				string val = obj.m_describe;
				// Empty or null descriptions are dropped, so field 3 appears on the wire only with
				// real text.
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.m_activedes;
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			// Each element gets its own header and length-delimited sub-message, so three items
			// produce three field-5 records in a row. A null or empty list writes nothing.
			if (obj.achieveObject != null)
			{
			    foreach(var item in obj.achieveObject)
			    {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (obj.objects != null)
			{
			    foreach(var item in obj.objects)
			    {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				int val = obj.m_rewardcount;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Repeated fields 5 and 6 are read in batches of consecutive same-numbered records. Scalar
		/// fields overwrite as in the other Read methods.
		/// </summary>
		private static PBMessage.GM_AchieveResult Read(PBMessage.GM_AchieveResult obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_result = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_state = val;
				} continue;;
				case 3:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.m_describe = val;
				} continue;;
				case 4:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.m_activedes = val;
				} continue;;
				case 5:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Elements are appended to the existing list when obj already has one, so
					// merging into an existing instance extends rather than replaces.
					var list = obj.achieveObject ?? new System.Collections.Generic.List<PBMessage.GM_DayObject>();
					// The current field number is saved so that the do-while loop can keep
					// consuming records with the same number. Example: headers 5, 5, 5, 7 give
					// three items here, then TryReadFieldHeader returns false and leaves 7 for the
					// outer switch.
					int read = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing default, which is null, makes each element a fresh GM_DayObject
						// rather than a merge into a previous one.
						PBMessage.GM_DayObject val = Read(default(PBMessage.GM_DayObject), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// The element returned by Read is added even when its sub-message was
						// empty, because Read then returns a new blank instance.
						list.Add(val);
					} while (reader.TryReadFieldHeader(read));
				} continue;;
				case 6:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Same batching as field 5, here for GM_NextObject elements.
					var list = obj.objects ?? new System.Collections.Generic.List<PBMessage.GM_NextObject>();
					int read = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBMessage.GM_NextObject val = Read(default(PBMessage.GM_NextObject), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(val);
					} while (reader.TryReadFieldHeader(read));
				} continue;;
				case 7:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_rewardcount = val;
				} continue;;
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_AchieveResult();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_AchieveResult();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		/// <summary>
		/// Fields 1 and 4 are always written. Name and description are skipped only on null, while
		/// reward and icon are also skipped when empty, and guid is skipped when zero. The field 6
		/// list is written as repeated embedded messages.
		/// </summary>
		private static void Write(PBMessage.GM_Active obj, ProtoBuf.ProtoWriter writer) {
			if(obj.GetType() != typeof(PBMessage.GM_Active))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_Active), obj.GetType());
			{
				int val = obj.activeID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				string val = obj.activeName;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				string val = obj.activeDes;
				if (val != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				int val = obj.activeState;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				string val = obj.activeReward;
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			// Each GM_DayObject becomes a separate field-6 sub-message. The element order on the
			// wire follows the list's enumeration order.
			if (obj.objectData != null)
			{
			    foreach(var item in obj.objectData)
			    {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			{
				string val = obj.icon;
				if (val != null && val != "")
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(val, writer);
				}
			}
			{
				int val = obj.guid;
				if (val != (int)default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Scalar fields overwrite as they arrive. Field 6 is gathered in runs of consecutive
		/// records into the existing or a new list.
		/// </summary>
		private static PBMessage.GM_Active Read(PBMessage.GM_Active obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.activeID = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.activeName = val;
				} continue;;
				case 3:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.activeDes = val;
				} continue;;
				case 4:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.activeState = val;
				} continue;;
				case 5:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.activeReward = val;
				} continue;;
				case 6:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Reusing obj.objectData means that a merge appends new entries after those
					// already held.
					var list = obj.objectData ?? new System.Collections.Generic.List<PBMessage.GM_DayObject>();
					// The saved number drives TryReadFieldHeader. A run of adjacent field-6
					// records is read in one pass, and a different header is left for the outer
					// loop.
					int read = reader.FieldNumber;
					do {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBMessage.GM_DayObject val = Read(default(PBMessage.GM_DayObject), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(val);
					} while (reader.TryReadFieldHeader(read));
				} continue;;
				case 7:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string val = reader.ReadString();
					if (val != null)
					obj.icon = val;
				} continue;;
				case 8:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.guid = val;
				} continue;;
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_Active();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_Active();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}

		/// <summary>
		/// Both integer fields are written unconditionally, so even an all-zero message carries two
		/// headers and two varints.
		/// </summary>
		private static void Write(PBMessage.GM_ActiveBigWav obj, ProtoBuf.ProtoWriter writer) {
			if(obj.GetType() != typeof(PBMessage.GM_ActiveBigWav))
				ThrowUnexpectedSubtype(typeof(PBMessage.GM_ActiveBigWav), obj.GetType());
			{
				int val = obj.m_fbid;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			{
				int val = obj.m_BigWav;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Any header other than 1 or 2 is preserved as extension data. An empty input still
		/// returns a new instance, with both fields at their constructor defaults.
		/// </summary>
		private static PBMessage.GM_ActiveBigWav Read(PBMessage.GM_ActiveBigWav obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber) {
				case 1:{
					if (obj == null) {
						obj = new PBMessage.GM_ActiveBigWav();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_fbid = val;
				} continue;;
				case 2:{
					if (obj == null) {
						obj = new PBMessage.GM_ActiveBigWav();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					int val = reader.ReadInt32();
					obj.m_BigWav = val;
				} continue;;
				default:{
					if (obj == null) {
						obj = new PBMessage.GM_ActiveBigWav();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData(obj);
				} continue;;
				// end CaseBlock
			}
			// end WhileBlock
			if (obj == null) {
				obj = new PBMessage.GM_ActiveBigWav();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
}
