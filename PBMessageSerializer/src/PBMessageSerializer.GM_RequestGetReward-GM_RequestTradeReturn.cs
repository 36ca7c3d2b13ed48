/*
 * Converts a set of request messages to and from the protobuf wire format through the TypeModel
 * base class. Each Write checks the exact runtime type, emits known fields in ascending
 * field-number order, then appends any unknown fields kept from an earlier read. Each Read loops
 * over field headers until the reader returns 0, creates the message only when the caller passed
 * none, registers that new instance with the reader via NoteObject, stores recognised fields and
 * keeps every other field as extension data. Every Read returns a non-null message, even for empty
 * input.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Merges fields 1 to 3 into the given message, or into a new one when message is null, and
	/// returns it; fields absent from the input keep their current values.
	/// </summary>
	private static GM_RequestGetReward Read(GM_RequestGetReward message, ProtoReader reader)
	{
		// ReadFieldHeader yields the next field number, or 0 at the end of this message's data,
		// which ends the loop.
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				// The instance is made and passed to NoteObject before any field is stored, so the
				// reader knows of it before it is filled.
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestGetReward(), reader);
				}
				// If field 1 occurs more than once, each occurrence overwrites the last, so the
				// final value in the stream wins.
				message.type = reader.ReadInt32();
				// continue skips the unknown-field handling below, which only runs for field
				// numbers the switch does not match.
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestGetReward(), reader);
				}
				message.whichone = reader.ReadInt32();
				continue;
			case 3:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestGetReward(), reader);
				}
				message.objectid = reader.ReadInt32();
				continue;
			}
			// Field numbers other than 1, 2 and 3 reach this point, for example a field 7 sent by
			// a peer with a newer schema.
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestGetReward(), reader);
			}
			// Unknown fields are stored as raw extension data on the message, so a later Write can
			// emit them again through ProtoWriter.AppendExtensionData.
			reader.AppendExtensionData(message);
		}
		// With no fields at all the loop never runs, so a null input message becomes a fresh
		// default instance rather than a null result.
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestGetReward(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes all four unsigned fields every time, including zeros, so a zero start or list count
	/// is still present on the wire.
	/// </summary>
	private static void Write(GM_RequestList message, ProtoWriter writer)
	{
		// Only the exact type is accepted; an instance of a derived class makes
		// ThrowUnexpectedSubtype throw before anything is written.
		if (((object)message).GetType() != typeof(GM_RequestList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestList), ((object)message).GetType());
		}
		uint roleId = message.m_roleid;
		// The header packs the field number and wire type as (number << 3) | type, so field 1 as a
		// varint is the single byte 0x08.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Unsigned varints use seven bits per byte, low bits first: 300 becomes the two bytes 0xAC
		// 0x02.
		ProtoWriter.WriteUInt32(roleId, writer);
		uint kindId = message.m_kindID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(kindId, writer);
		uint start = message.m_start;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(start, writer);
		uint listCount = message.m_listcount;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(listCount, writer);
		// Unknown fields are written after the known ones and are not checked against them.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// When a non-null message is passed in, only the fields present in the input change, so
	/// reading into a reused instance mixes old and new values.
	/// </summary>
	private static GM_RequestList Read(GM_RequestList message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestList(), reader);
				}
				message.m_roleid = reader.ReadUInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestList(), reader);
				}
				message.m_kindID = reader.ReadUInt32();
				continue;
			case 3:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestList(), reader);
				}
				message.m_start = reader.ReadUInt32();
				continue;
			case 4:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestList(), reader);
				}
				// m_listcount is read as a plain unsigned varint, with no range check against
				// m_start or any other field.
				message.m_listcount = reader.ReadUInt32();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestList(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestList(), reader);
		}
		return message;
	}

	/// <summary>
	/// WriteInt32 with a varint header encodes negative values sign-extended to 64 bits, so a type
	/// of -1 takes ten bytes on the wire.
	/// </summary>
	private static void Write(GM_RequestLover_Buy message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestLover_Buy))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestLover_Buy), ((object)message).GetType());
		}
		int type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestLover_Buy Read(GM_RequestLover_Buy message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			// With a single known field, an if/else does the job of the switch used elsewhere, and
			// field numbers other than 1 fall to the else branch.
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestLover_Buy(), reader);
				}
				message.type = reader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestLover_Buy(), reader);
				}
				// Any other field number is kept as extension data rather than discarded.
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestLover_Buy(), reader);
		}
		return message;
	}

	private static void Write(GM_RequestMining message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestMining))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestMining), ((object)message).GetType());
		}
		// mineId is written as a 64-bit varint, so values up to long.MaxValue survive the round
		// trip; negatives again take ten bytes.
		long mineId = message.mineId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(mineId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestMining Read(GM_RequestMining message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestMining(), reader);
				}
				// ReadInt64 matches the Int64 Write above, so the field must be read with the same
				// width it was written with.
				message.mineId = reader.ReadInt64();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestMining(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestMining(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes one signed field, roleid, as field 1, even when it is zero.
	/// </summary>
	private static void Write(GM_RequestModuleFightValue message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestModuleFightValue))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestModuleFightValue), ((object)message).GetType());
		}
		int roleId = message.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestModuleFightValue Read(GM_RequestModuleFightValue message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestModuleFightValue(), reader);
				}
				message.roleid = reader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestModuleFightValue(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestModuleFightValue(), reader);
		}
		return message;
	}

	/// <summary>
	/// fbID is written as an unsigned varint; the reader must use ReadUInt32 for it, as the Read
	/// below does.
	/// </summary>
	private static void Write(GM_RequestPVP message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestPVP))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestPVP), ((object)message).GetType());
		}
		uint fbId = message.fbID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestPVP Read(GM_RequestPVP message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestPVP(), reader);
				}
				message.fbID = reader.ReadUInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestPVP(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestPVP(), reader);
		}
		return message;
	}

	/// <summary>
	/// The two signed fields are written in order 1, then 2; Read accepts them in any order, as the
	/// loop goes by field number alone.
	/// </summary>
	private static void Write(GM_RequestRank message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestRank))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestRank), ((object)message).GetType());
		}
		int roleId = message.m_RoleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		int rankType = message.m_RankType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(rankType, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestRank Read(GM_RequestRank message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestRank(), reader);
				}
				message.m_RoleID = reader.ReadInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestRank(), reader);
				}
				message.m_RankType = reader.ReadInt32();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestRank(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestRank(), reader);
		}
		return message;
	}

	/// <summary>
	/// sceneID is always written as field 1, so a reader always sees the field even when its value
	/// is 0.
	/// </summary>
	private static void Write(GM_RequestResetPos message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestResetPos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestResetPos), ((object)message).GetType());
		}
		int sceneId = message.sceneID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(sceneId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestResetPos Read(GM_RequestResetPos message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestResetPos(), reader);
				}
				message.sceneID = reader.ReadInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestResetPos(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestResetPos(), reader);
		}
		return message;
	}

	/// <summary>
	/// Both fields are written unconditionally, so newhouse false is sent as field 2 with the value
	/// byte 0.
	/// </summary>
	private static void Write(GM_RequestStart3V3 message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestStart3V3))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestStart3V3), ((object)message).GetType());
		}
		uint type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(type, writer);
		bool newHouse = message.newhouse;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// A boolean is written as a varint of 0 or 1, behind header byte 0x10 for field 2.
		ProtoWriter.WriteBoolean(newHouse, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestStart3V3 Read(GM_RequestStart3V3 message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestStart3V3(), reader);
				}
				message.type = reader.ReadUInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestStart3V3(), reader);
				}
				// ReadBoolean reads the varint back as a bool, so false that was sent explicitly
				// does overwrite true on a reused instance.
				message.newhouse = reader.ReadBoolean();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestStart3V3(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestStart3V3(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes fbid as field 1, with the same layout as the single-field writers above.
	/// </summary>
	private static void Write(GM_RequestStartSwitchCard message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestStartSwitchCard))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestStartSwitchCard), ((object)message).GetType());
		}
		uint fbId = message.fbid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestStartSwitchCard Read(GM_RequestStartSwitchCard message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestStartSwitchCard(), reader);
				}
				message.fbid = reader.ReadUInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestStartSwitchCard(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestStartSwitchCard(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes fbid as field 1 and whichcard as field 2, both as unsigned varints, including zeros.
	/// </summary>
	private static void Write(GM_RequestSwitchCard message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestSwitchCard))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestSwitchCard), ((object)message).GetType());
		}
		uint fbId = message.fbid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbId, writer);
		uint whichCard = message.whichcard;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(whichCard, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestSwitchCard Read(GM_RequestSwitchCard message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestSwitchCard(), reader);
				}
				message.fbid = reader.ReadUInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestSwitchCard(), reader);
				}
				message.whichcard = reader.ReadUInt32();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestSwitchCard(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestSwitchCard(), reader);
		}
		return message;
	}

	/// <summary>
	/// type is always written, but usemoney only when true, so false is sent by omitting field 2.
	/// </summary>
	private static void Write(GM_requestTowerChallenge message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_requestTowerChallenge))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_requestTowerChallenge), ((object)message).GetType());
		}
		uint type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(type, writer);
		bool useMoney = message.usemoney;
		// Because false is omitted, a Read into a fresh instance gets false through the default,
		// while a Read into a reused instance whose usemoney is true keeps true.
		if (useMoney)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(useMoney, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_requestTowerChallenge Read(GM_requestTowerChallenge message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_requestTowerChallenge(), reader);
				}
				message.type = reader.ReadUInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_requestTowerChallenge(), reader);
				}
				// Field 2 appears only when the writer's value was true, but this reads whatever
				// boolean arrives.
				message.usemoney = reader.ReadBoolean();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_requestTowerChallenge(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_requestTowerChallenge(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes the one unsigned field type as field 1, followed by any stored extension data.
	/// </summary>
	private static void Write(GM_requestTowerinfo message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_requestTowerinfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_requestTowerinfo), ((object)message).GetType());
		}
		uint type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(type, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_requestTowerinfo Read(GM_requestTowerinfo message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			if (fieldNumber == 1)
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_requestTowerinfo(), reader);
				}
				message.type = reader.ReadUInt32();
			}
			else
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_requestTowerinfo(), reader);
				}
				reader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_requestTowerinfo(), reader);
		}
		return message;
	}

	/// <summary>
	/// peerid is always written; peername is written only when it has text, so null and the empty
	/// string produce the same bytes.
	/// </summary>
	private static void Write(GM_RequestTrade message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestTrade))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestTrade), ((object)message).GetType());
		}
		int peerId = message.peerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(peerId, writer);
		string peerName = message.peername;
		// Skipping null and "" means a reader into a fresh message leaves peername at its default
		// instead of receiving an empty string.
		if (peerName != null && peerName != "")
		{
			// A string uses the length-delimited wire type, so field 2 starts with header byte
			// 0x12 followed by the length and then the text bytes.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(peerName, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	private static GM_RequestTrade Read(GM_RequestTrade message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestTrade(), reader);
				}
				message.peerid = reader.ReadInt32();
				continue;
			case 2:
			{
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestTrade(), reader);
				}
				// Within this case the text replaces peername only when it is non-null; otherwise
				// the current value stays.
				string peerName = reader.ReadString();
				if (peerName != null)
				{
					message.peername = peerName;
				}
				continue;
			}
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestTrade(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestTrade(), reader);
		}
		return message;
	}

	/// <summary>
	/// Writes result as field 1 and peerid as field 2, both signed varints, always present even
	/// when zero.
	/// </summary>
	private static void Write(GM_RequestTradeReturn message, ProtoWriter writer)
	{
		if (((object)message).GetType() != typeof(GM_RequestTradeReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_RequestTradeReturn), ((object)message).GetType());
		}
		int result = message.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int peerId = message.peerid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(peerId, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads result and peerid in any order, keeps unknown fields as extension data, and returns a
	/// new instance for empty input.
	/// </summary>
	private static GM_RequestTradeReturn Read(GM_RequestTradeReturn message, ProtoReader reader)
	{
		for (int fieldNumber = reader.ReadFieldHeader(); fieldNumber > 0; fieldNumber = reader.ReadFieldHeader())
		{
			switch (fieldNumber)
			{
			case 1:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestTradeReturn(), reader);
				}
				message.result = reader.ReadInt32();
				continue;
			case 2:
				if (message == null)
				{
					ProtoReader.NoteObject(message = new GM_RequestTradeReturn(), reader);
				}
				message.peerid = reader.ReadInt32();
				continue;
			}
			if (message == null)
			{
				ProtoReader.NoteObject(message = new GM_RequestTradeReturn(), reader);
			}
			reader.AppendExtensionData(message);
		}
		if (message == null)
		{
			ProtoReader.NoteObject(message = new GM_RequestTradeReturn(), reader);
		}
		return message;
	}
}
