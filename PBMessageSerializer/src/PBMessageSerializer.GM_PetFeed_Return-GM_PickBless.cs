/*
 * Turns a group of message classes into the protocol buffers wire format and back, using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write overload first rejects
 * subclasses, then emits the fields in ascending field-number order, and ends by re-emitting any
 * extension data. Each Read overload loops over incoming field headers and creates the target
 * object only when it first needs it. It assigns each known field by number and routes unknown
 * fields into the object's extension data, so a later Write can send them on unchanged. Nested
 * messages are written and read inside length-prefixed sub-items, and the matching Write and Read
 * overloads are called for them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel {

    /// <summary>
    /// Writes all four int fields every time, even when a value is zero, so a default message still
    /// costs a header and a one-byte varint per field. The fields go out as numbers 1 to 4, in that
    /// order, and Read expects the same numbering.
    /// </summary>
    private static void Write(PBMessage.GM_PetFeed_Return instance, ProtoWriter writer)
    {
        // Requires the exact runtime type. A subclass would carry members this routine knows
        // nothing about, so ThrowUnexpectedSubtype throws instead of silently writing a partial
        // object.
        if (instance.GetType() != typeof(PBMessage.GM_PetFeed_Return))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetFeed_Return), instance.GetType());
	{ int val = instance.result;
        // Variant wire type means a base-128 varint. A value of 300 takes two bytes because it
        // exceeds 127, while a negative int32 is sign-extended and always takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.pos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.obj;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.pettypeid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
        // Appends any unknown fields captured by an earlier Read after the known ones. This lets a
        // message received from a newer peer pass through this code without losing data.
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// The caller may pass an existing object, which is then filled in place, or null, in which
    /// case a new object is built. The loop ends when ReadFieldHeader returns zero, at the end of
    /// the stream or of the enclosing sub-item.
    /// </summary>
    private static PBMessage.GM_PetFeed_Return Read(PBMessage.GM_PetFeed_Return instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    // Creates the object lazily and registers it with the reader through
                    // NoteObject, which protobuf-net uses to track objects by reference. The same
                    // guard is repeated in every case because any field may be the first one to
                    // arrive.
                    if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    // If a field number arrives more than once, each occurrence overwrites the
                    // last, so the final value wins.
                    int val = reader.ReadInt32();
                    instance.result = val;
                    break; }
                case 2: {
                    if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.pos = val;
                    break; }
                case 3: {
                    if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.obj = val;
                    break; }
                case 4: {
                    if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.pettypeid = val;
                    break; }
                // Any field number other than 1 to 4, for example 5, is stored rather than
                // skipped. Write appends it again through AppendExtensionData.
                default: {
                    if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        // Input with no fields at all still yields a fresh, registered object, so callers never
        // get null back.
        if (instance == null) { PBMessage.GM_PetFeed_Return tmpInstance = new PBMessage.GM_PetFeed_Return(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// Carries a single 64-bit id as field 1. It is written even when zero, so the message is never
    /// empty on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_PetFeedInfoRequest instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PetFeedInfoRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetFeedInfoRequest), instance.GetType());
	{ long val = instance.gmid;
        // WriteInt64 also uses varint encoding, so small ids stay short on the wire even though
        // the field is a long.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer); }
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Reads the single long field. Any other field number ends up in extension data, so Write can
    /// send it on later.
    /// </summary>
    private static PBMessage.GM_PetFeedInfoRequest Read(PBMessage.GM_PetFeedInfoRequest instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoRequest tmpInstance = new PBMessage.GM_PetFeedInfoRequest(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    long val = reader.ReadInt64();
                    instance.gmid = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoRequest tmpInstance = new PBMessage.GM_PetFeedInfoRequest(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PetFeedInfoRequest tmpInstance = new PBMessage.GM_PetFeedInfoRequest(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// Nine int fields, numbered 1 to 9, all written unconditionally. A reader therefore always
    /// sees every field, even when most of the counters are zero.
    /// </summary>
    private static void Write(PBMessage.GM_PetFeedInfoReturn instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PetFeedInfoReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetFeedInfoReturn), instance.GetType());
	{ int val = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.feedlv;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.commdebrisnum;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.one_feed;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.two_feed;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.thr_feed;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.fou_feed;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.five_feed;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.six_feed;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Each case assigns only its own member, so fields may arrive in any order. Any member whose
    /// field is missing keeps whatever value the object already had.
    /// </summary>
    private static PBMessage.GM_PetFeedInfoReturn Read(PBMessage.GM_PetFeedInfoReturn instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.result = val;
                    break; }
                case 2: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.feedlv = val;
                    break; }
                case 3: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.commdebrisnum = val;
                    break; }
                case 4: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.one_feed = val;
                    break; }
                case 5: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.two_feed = val;
                    break; }
                case 6: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.thr_feed = val;
                    break; }
                case 7: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.fou_feed = val;
                    break; }
                case 8: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.five_feed = val;
                    break; }
                case 9: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.six_feed = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PetFeedInfoReturn tmpInstance = new PBMessage.GM_PetFeedInfoReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// Uses three writing rules. Fields 1 to 7 are always written, name is written only when
    /// non-null, and fields 8 to 14 are written only when non-zero. For example, with onefeed equal
    /// to 0, field 8 produces no bytes at all, and on reading, onefeed keeps the object's initial
    /// value.
    /// </summary>
    private static void Write(PBMessage.GM_PetInfoTran instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PetInfoTran))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetInfoTran), instance.GetType());
	{ long val = instance.gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer); }
	{ int val = instance.petid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ string val = instance.name;
        // A null name is left out entirely. An empty string is still written, as a header followed
        // by a zero length.
        if (val != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(val, writer); }}
	{ int val = instance.curexp;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.advance;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.isfight;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.onefeed;
        // Skips the default value of zero. This only round-trips correctly if the object's own
        // initial value for this member is also zero.
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.twofeed;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.thrfeed;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.foufeed;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.fivefeed;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.sixfeed;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.feedlv;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Mirrors the Write above. Fields that Write left out because they were zero or null are
    /// simply never seen here.
    /// </summary>
    private static PBMessage.GM_PetInfoTran Read(PBMessage.GM_PetInfoTran instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    long val = reader.ReadInt64();
                    instance.gmid = val;
                    break; }
                case 2: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.petid = val;
                    break; }
                case 3: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.level = val;
                    break; }
                case 4: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    // Field 4 uses the String wire type, which is length-prefixed, so ReadString
                    // consumes exactly that many bytes as UTF-8.
                    string val = reader.ReadString();
                    // Assigns only when a value was actually read, so an existing name is never
                    // replaced by null.
                    if (val != null) instance.name = val;
                    break; }
                case 5: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.curexp = val;
                    break; }
                case 6: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.advance = val;
                    break; }
                case 7: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.isfight = val;
                    break; }
                case 8: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.onefeed = val;
                    break; }
                case 9: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.twofeed = val;
                    break; }
                case 10: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.thrfeed = val;
                    break; }
                case 11: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.foufeed = val;
                    break; }
                case 12: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.fivefeed = val;
                    break; }
                case 13: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.sixfeed = val;
                    break; }
                case 14: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.feedlv = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PetInfoTran tmpInstance = new PBMessage.GM_PetInfoTran(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// Single long field, gmid, as field 1. It is always written, with the same layout as the
    /// feed-info request.
    /// </summary>
    private static void Write(PBMessage.GM_PetUpdateFeedLv_Request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PetUpdateFeedLv_Request))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetUpdateFeedLv_Request), instance.GetType());
	{ long val = instance.gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(val, writer); }
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Reads gmid when field 1 is present. Any other field is kept as extension data.
    /// </summary>
    private static PBMessage.GM_PetUpdateFeedLv_Request Read(PBMessage.GM_PetUpdateFeedLv_Request instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Request tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Request(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    long val = reader.ReadInt64();
                    instance.gmid = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Request tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Request(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Request tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Request(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// result is always written. The other three fields are omitted when zero, so a reply with only
    /// a result code takes a single field on the wire.
    /// </summary>
    private static void Write(PBMessage.GM_PetUpdateFeedLv_Retrun instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PetUpdateFeedLv_Retrun))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetUpdateFeedLv_Retrun), instance.GetType());
	{ int val = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ int val = instance.nowfeedlv;
        // Zero skipped. On read, nowfeedlv then keeps the object's prior value.
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.pettypeid;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
	{ int val = instance.debrisnum;
        if (val != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Each of fields 1 to 4 maps to one member, and everything else goes to extension data. A
    /// field that Write skipped because it was zero is simply absent here.
    /// </summary>
    private static PBMessage.GM_PetUpdateFeedLv_Retrun Read(PBMessage.GM_PetUpdateFeedLv_Retrun instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.result = val;
                    break; }
                case 2: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.nowfeedlv = val;
                    break; }
                case 3: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.pettypeid = val;
                    break; }
                case 4: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.debrisnum = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PetUpdateFeedLv_Retrun tmpInstance = new PBMessage.GM_PetUpdateFeedLv_Retrun(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// Combines three kinds of field: a plain int, a repeated int list, and a nested message.
    /// </summary>
    private static void Write(PBMessage.GM_PickAllBlessReturn instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PickAllBlessReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PickAllBlessReturn), instance.GetType());
	{ int val = instance.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
	{ List<int> vals = instance.pos;
        // Writes the list unpacked, giving every element its own field-2 header. For example, a
        // list of 3 and 5 becomes two separate field-2 entries. A null list writes nothing, and an
        // empty list also writes nothing, so the two look the same once read back.
        if (vals != null) { foreach (int val in vals) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }}}
	{ PBMessage.GM_AngelData val = instance.angel;
        // The nested message uses the length-prefixed String wire type. StartSubItem and
        // EndSubItem wrap the nested Write so that its length can be recorded, and the token pairs
        // each end with its start.
        if (val != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(val, writer);
        Write(val, writer);
        ProtoWriter.EndSubItem(token, writer); }}
        ProtoWriter.AppendExtensionData(instance, writer); }

    /// <summary>
    /// Accepts list elements in both packed and unpacked form, and reads the nested angel message
    /// inside its own sub-item.
    /// </summary>
    private static PBMessage.GM_PickAllBlessReturn Read(PBMessage.GM_PickAllBlessReturn instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) { PBMessage.GM_PickAllBlessReturn tmpInstance = new PBMessage.GM_PickAllBlessReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    int val = reader.ReadInt32();
                    instance.result = val;
                    break; }
                case 2: {
                    if (instance == null) { PBMessage.GM_PickAllBlessReturn tmpInstance = new PBMessage.GM_PickAllBlessReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    // Starts from the existing list, so repeated elements are added to whatever
                    // the object already held rather than replacing it.
                    List<int> vals = instance.pos;
                    if (vals == null) { vals = new List<int>(); }
                    // A String wire type on field 2 means packed encoding, with all the varints
                    // inside a single length-prefixed block.
                    if (reader.WireType == WireType.String) { SubItemToken pToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) { int val = reader.ReadInt32();
                    vals.Add(val); }
                    // Unpacked form, as produced by Write above. The current field number is
                    // reused so that consecutive field-2 entries can all be read in this one case.
                    ProtoReader.EndSubItem(pToken, reader); } else { fieldNumber = reader.FieldNumber;
                    do { int val = reader.ReadInt32();
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // field number. Otherwise it leaves the header for the outer loop to handle.
                    vals.Add(val); } while (reader.TryReadFieldHeader(fieldNumber)); }
                    break; }
                case 3: {
                    if (instance == null) { PBMessage.GM_PickAllBlessReturn tmpInstance = new PBMessage.GM_PickAllBlessReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    // Passes any existing angel object into the nested Read so that the incoming
                    // fields are merged into it. If it is null, the nested Read creates a new one.
                    PBMessage.GM_AngelData val = instance.angel;
                    SubItemToken subToken = ProtoReader.StartSubItem(reader);
                    // The nested Read stops at the end of the sub-item because ReadFieldHeader
                    // returns zero there. EndSubItem then moves the reader past the block.
                    val = Read(val, reader);
                    ProtoReader.EndSubItem(subToken, reader);
                    // Assigns the result only when it is non-null, so an existing angel is kept
                    // rather than cleared.
                    if (val != null) instance.angel = val;
                    break; }
                default: {
                    if (instance == null) { PBMessage.GM_PickAllBlessReturn tmpInstance = new PBMessage.GM_PickAllBlessReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
                    // Unknown fields, for example field 4, are stored rather than dropped, so a
                    // later Write of this object appends them again.
                    reader.AppendExtensionData(instance);
                    break; } }
        if (instance == null) { PBMessage.GM_PickAllBlessReturn tmpInstance = new PBMessage.GM_PickAllBlessReturn(); ProtoReader.NoteObject(tmpInstance, reader); instance = tmpInstance; }
        return instance; }


    /// <summary>
    /// A single int pos as field 1, always written even when zero, followed by any stored extension
    /// data.
    /// </summary>
    private static void Write(PBMessage.GM_PickBless instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(PBMessage.GM_PickBless))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PickBless), instance.GetType());
	{ int val = instance.pos;
        // Uses the same varint encoding as the other int fields, so a pos between 0 and 127 takes
        // one byte after the header.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val, writer); }
        ProtoWriter.AppendExtensionData(instance, writer); }
}
