/*
 * Converts PBMessage.GM_ChargeInfo objects to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Write emits fields 1 to 18 in ascending order: plain
 * ints as varints, two int lists unpacked, four GM_RewardInfo lists as length-delimited
 * sub-messages and eight optional strings, then any unknown extension data. Read loops over
 * incoming field headers in whatever order they arrive, dispatches on field number, creates the
 * target object lazily and accepts int lists in both packed and unpacked form. Both methods hand
 * each GM_RewardInfo element to the matching Write or Read overload of the same partial class,
 * wrapped in a StartSubItem/EndSubItem pair that must stay matched.
 */
using System;
using System.Collections.Generic;

using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class PBMessageSerializer: TypeModel {
    /// <summary>
    /// Serializes one GM_ChargeInfo into __pbn__output. The four plain int fields (1, 8, 9 and 10)
    /// are written on every call, even when zero. List and string fields are skipped entirely when
    /// null.
    /// </summary>
    private static void Write(PBMessage.GM_ChargeInfo __pbn__this, ProtoWriter __pbn__output) {
        
        // Only the exact GM_ChargeInfo type is accepted. An instance of a derived class is
        // rejected through ThrowUnexpectedSubtype, because only the fields listed here would ever
        // be written for it.
        if ((object)((object)__pbn__this).GetType() != (object)typeof(PBMessage.GM_ChargeInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ChargeInfo), ((object)__pbn__this).GetType());
        // These scratch variables are reused by the list loops below. value is later reused for
        // field 9, but only the variable is shared and no data carries over.
        int value;
        List<int> intList;
        List<PBMessage.GM_RewardInfo> rewardList;
        // The Variant wire type makes WriteInt32 encode the number as a varint. Small non-negative
        // values take one or two bytes, while any negative int takes ten.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbn__output);
        ProtoWriter.WriteInt32(__pbn__this. firstchargedata, __pbn__output);
        if ( __pbn__this. oncechargedata != null)
        {
            intList = __pbn__this. oncechargedata;
            // Each element gets its own header, so the list is written unpacked: [4, 9] becomes
            // header 2, 4, header 2, 9. An empty list writes nothing, so on the wire it cannot be
            // told apart from a null list.
            foreach (int i in intList)
            {
                value = i;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, __pbn__output);
                ProtoWriter.WriteInt32(value, __pbn__output);
            }
        }
        if ( __pbn__this. totalchargedata != null)
        {
            // This is the same unpacked layout as field 2, under field number 3.
            intList = __pbn__this. totalchargedata;
            foreach (int i in intList)
            {
                value = i;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, __pbn__output);
                ProtoWriter.WriteInt32(value, __pbn__output);
            }
        }
        if ( __pbn__this. firstcharge != null)
        {
            rewardList = __pbn__this. firstcharge;
            // Each reward becomes one field 4 entry, and an empty list emits nothing.
            foreach (PBMessage.GM_RewardInfo rewardInfo in rewardList)
            {
                // WireType.String here means length-prefixed, which is the protobuf form for
                // nested messages, not text.
                ProtoWriter.WriteFieldHeader(4, WireType.String, __pbn__output);
                // StartSubItem opens the length-prefixed block. The token it returns must be
                // handed to EndSubItem once the nested body is written, which completes the
                // length, so these calls must stay paired and in this order.
                SubItemToken __pbn__subToken = ProtoWriter.StartSubItem(rewardInfo, __pbn__output);
                // Overload resolution sends this call to the Write overload for GM_RewardInfo in
                // the same partial class, not back into this method.
                Write(rewardInfo, __pbn__output);
                ProtoWriter.EndSubItem(__pbn__subToken, __pbn__output);
            }
        }
        if ( __pbn__this. oncecharge != null)
        {
            rewardList = __pbn__this. oncecharge;
            // Fields 5, 6 and 7 repeat the field 4 sub-message layout for oncecharge, totalcharge
            // and dailycharge.
            foreach (PBMessage.GM_RewardInfo rewardInfo in rewardList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, __pbn__output);
                SubItemToken __pbn__subToken = ProtoWriter.StartSubItem(rewardInfo, __pbn__output);
                Write(rewardInfo, __pbn__output);
                ProtoWriter.EndSubItem(__pbn__subToken, __pbn__output);
            }
        }
        if ( __pbn__this. totalcharge != null)
        {
            rewardList = __pbn__this. totalcharge;
            foreach (PBMessage.GM_RewardInfo rewardInfo in rewardList)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, __pbn__output);
                SubItemToken __pbn__subToken = ProtoWriter.StartSubItem(rewardInfo, __pbn__output);
                Write(rewardInfo, __pbn__output);
                ProtoWriter.EndSubItem(__pbn__subToken, __pbn__output);
            }
        }
        if ( __pbn__this. dailycharge != null)
        {
            rewardList = __pbn__this. dailycharge;
            foreach (PBMessage.GM_RewardInfo rewardInfo in rewardList)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, __pbn__output);
                SubItemToken __pbn__subToken = ProtoWriter.StartSubItem(rewardInfo, __pbn__output);
                Write(rewardInfo, __pbn__output);
                ProtoWriter.EndSubItem(__pbn__subToken, __pbn__output);
            }
        }
        // Fields 8, 9 and 10 are written unconditionally, like field 1.
        int dailyChargeData = __pbn__this. dailychargedata;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, __pbn__output);
        ProtoWriter.WriteInt32(dailyChargeData, __pbn__output);
        value = __pbn__this. dailychargecount;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, __pbn__output);
        ProtoWriter.WriteInt32(value, __pbn__output);
        int totalChargeCount = __pbn__this. totalchargecount;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, __pbn__output);
        ProtoWriter.WriteInt32(totalChargeCount, __pbn__output);
        string s0 = __pbn__this. firsttxt1;
        // A null string is left out entirely. An empty string is still written with a zero length,
        // so Read restores it as empty rather than null.
        if ((s0 != null))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s0, __pbn__output);
        }
        string s1 = __pbn__this. firsttxt2;
        if ((s1 != null))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s1, __pbn__output);
        }
        string s2 = __pbn__this. dailytxt1;
        if ((s2 != null))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s2, __pbn__output);
        }
        string s3 = __pbn__this. dailytxt2;
        if ((s3 != null))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s3, __pbn__output);
        }
        // Fields 12 to 18 follow the same null check, each under its own field number.
        string s4 = __pbn__this. oncetxt1;
        if ((s4 != null))
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s4, __pbn__output);
        }
        string s5 = __pbn__this. oncetxt2;
        if ((s5 != null))
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s5, __pbn__output);
        }
        string s6 = __pbn__this. totaltxt1;
        if ((s6 != null))
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s6, __pbn__output);
        }
        string s7 = __pbn__this. totaltxt2;
        if ((s7 != null))
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, __pbn__output);
            ProtoWriter.WriteString(s7, __pbn__output);
        }
        // Replays any unknown fields that Read stored on the object through IExtensible. This lets
        // fields this code does not know survive a read-then-write round trip, after all known
        // fields.
        ProtoWriter.AppendExtensionData((IExtensible)__pbn__this, __pbn__output);
    }
    /// <summary>
    /// Deserializes fields from __pbn__input into __pbn__instance, or into a new GM_ChargeInfo when
    /// that argument is null, and returns the filled object, so callers must use the returned
    /// reference. Int and string fields take the value of their last occurrence. A list already
    /// present on the instance is appended to rather than replaced.
    /// </summary>
    private static global::PBMessage.GM_ChargeInfo Read(global::PBMessage.GM_ChargeInfo __pbn__instance, global::ProtoBuf.ProtoReader __pbn__input) {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order and may repeat.
        while ((fieldNumber = __pbn__input.ReadFieldHeader()) > 0) {
            if ((fieldNumber == 1)) {
                int value;
                // Every branch repeats this lazy creation, so an object exists before the first
                // assignment no matter which field comes first.
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    // NoteObject registers the new object with the reader straight after
                    // construction, before any of its fields are filled in.
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                value = __pbn__input.ReadInt32();
                __pbn__instance. firstchargedata = value;
            }
            else if ((fieldNumber == 2)) {
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // When the instance already holds a list, values are added to it, so several
                // separate runs of field 2 accumulate in arrival order.
                List<int> list = __pbn__instance. oncechargedata;
                if (list == null)
                    list = new List<int>();
                
                // Repeated ints may arrive unpacked, one Variant per element, or packed, as one
                // length-delimited block. The wire type of the header just read tells which form
                // is present, and both are accepted even though Write only emits the unpacked
                // form.
                if (__pbn__input.WireType != WireType.String)
                {
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // field number. A run such as header 2, 4, header 2, 9 is therefore read in
                    // one pass, while a header with a different number is left for the outer loop.
                    repeatedField = __pbn__input.FieldNumber;
                    do {
                        list.Add(__pbn__input.ReadInt32());
                    } while (__pbn__input.TryReadFieldHeader(repeatedField));
                }
                else
                {
                    // In packed form the block is a sub-item whose varints are read until
                    // HasSubValue reports its end. For example, a length of 2 followed by the
                    // bytes 4 and 9 yields [4, 9].
                    SubItemToken __pbn__subItemToken = ProtoReader.StartSubItem(__pbn__input);
                    while (ProtoReader.HasSubValue(WireType.Variant, __pbn__input))
                    {
                        list.Add(__pbn__input.ReadInt32());
                    }
                    // EndSubItem must follow the loop so that the reader is positioned back in the
                    // enclosing message.
                    ProtoReader.EndSubItem(__pbn__subItemToken, __pbn__input);
                }
            }
            else if ((fieldNumber == 3)) {
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // Field 3 gets the same packed-or-unpacked handling as field 2.
                List<int> list = __pbn__instance. totalchargedata;
                if (list == null)
                    list = new List<int>();
                
                if (__pbn__input.WireType != WireType.String)
                {
                    repeatedField = __pbn__input.FieldNumber;
                    do {
                        list.Add(__pbn__input.ReadInt32());
                    } while (__pbn__input.TryReadFieldHeader(repeatedField));
                }
                else
                {
                    SubItemToken __pbn__subItemToken = ProtoReader.StartSubItem(__pbn__input);
                    while (ProtoReader.HasSubValue(WireType.Variant, __pbn__input))
                    {
                        list.Add(__pbn__input.ReadInt32());
                    }
                    ProtoReader.EndSubItem(__pbn__subItemToken, __pbn__input);
                }
            }
            else if ((fieldNumber == 4)) {
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // As with the int lists, an existing list on the instance is extended.
                List<PBMessage.GM_RewardInfo> rewardList = __pbn__instance. firstcharge;
                if (rewardList == null)
                    rewardList = new List<global::PBMessage.GM_RewardInfo>();
              
                // Rewards are always length-delimited, so there is no packed branch. Consecutive
                // field 4 entries are drained by this do-while in the same way as the unpacked
                // ints.
                repeatedField = __pbn__input.FieldNumber;
                do {
                    List<PBMessage.GM_RewardInfo> items = rewardList;
                    SubItemToken __pbn__sub_token = ProtoReader.StartSubItem(__pbn__input);
                    // StartSubItem limits this nested read to the entry's own length, so the
                    // GM_RewardInfo overload of Read stops at the entry's end. Passing null makes
                    // that overload build a fresh element for each entry.
                    global::PBMessage.GM_RewardInfo __pbn__sub_instance = Read((global::PBMessage.GM_RewardInfo)null, __pbn__input);
                    // EndSubItem must run after the nested Read to move the reader past the whole
                    // sub-message.
                    ProtoReader.EndSubItem(__pbn__sub_token, __pbn__input);
                    items.Add(__pbn__sub_instance);
                } while (__pbn__input.TryReadFieldHeader(repeatedField));
            }
            else if ((fieldNumber == 5)) {
                // Fields 5, 6 and 7 repeat the field 4 logic for oncecharge, totalcharge and
                // dailycharge.
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                List<global::PBMessage.GM_RewardInfo> rewardList = __pbn__instance. oncecharge;
                if (rewardList == null)
                    rewardList = new List<global::PBMessage.GM_RewardInfo>();
               
                repeatedField = __pbn__input.FieldNumber;
                do {
                    List<global::PBMessage.GM_RewardInfo> items = rewardList;
                    SubItemToken __pbn__sub_token = ProtoReader.StartSubItem(__pbn__input);
                    global::PBMessage.GM_RewardInfo __pbn__sub_instance = Read((global::PBMessage.GM_RewardInfo)null, __pbn__input);
                    ProtoReader.EndSubItem(__pbn__sub_token, __pbn__input);
                    items.Add(__pbn__sub_instance);
                } while (__pbn__input.TryReadFieldHeader(repeatedField));
            }
            else if ((fieldNumber == 6)) {
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                List<global::PBMessage.GM_RewardInfo> rewardList = __pbn__instance. totalcharge;
                if (rewardList == null)
                    rewardList = new List<global::PBMessage.GM_RewardInfo>();
             
                repeatedField = __pbn__input.FieldNumber;
                do {
                    List<global::PBMessage.GM_RewardInfo> items = rewardList;
                    SubItemToken __pbn__sub_token = ProtoReader.StartSubItem(__pbn__input);
                    global::PBMessage.GM_RewardInfo __pbn__sub_instance = Read((global::PBMessage.GM_RewardInfo)null, __pbn__input);
                    ProtoReader.EndSubItem(__pbn__sub_token, __pbn__input);
                    items.Add(__pbn__sub_instance);
                } while (__pbn__input.TryReadFieldHeader(repeatedField));
            }
            else if ((fieldNumber == 7)) {
                int repeatedField;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                List<PBMessage.GM_RewardInfo> rewardList = __pbn__instance. dailycharge;
                if (rewardList == null)
                    rewardList = new List<global::PBMessage.GM_RewardInfo>();
              
                repeatedField = __pbn__input.FieldNumber;
                do {
                    List<PBMessage.GM_RewardInfo> items = rewardList;
                    SubItemToken __pbn__sub_token = ProtoReader.StartSubItem(__pbn__input);
                    global::PBMessage.GM_RewardInfo __pbn__sub_instance = Read((global::PBMessage.GM_RewardInfo)null, __pbn__input);
                    ProtoReader.EndSubItem(__pbn__sub_token, __pbn__input);
                    items.Add(__pbn__sub_instance);
                } while (__pbn__input.TryReadFieldHeader(repeatedField));
            }
            else if ((fieldNumber == 8)) {
                int value;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // Fields 8, 9 and 10 are plain assignments, so a repeated header overwrites the
                // earlier value and the last occurrence wins.
                value = __pbn__input.ReadInt32();
                __pbn__instance. dailychargedata = value;
            }
            else if ((fieldNumber == 9)) {
                int value;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                value = __pbn__input.ReadInt32();
                __pbn__instance. dailychargecount = value;
            }
            else if ((fieldNumber == 10)) {
                int value;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                value = __pbn__input.ReadInt32();
                __pbn__instance. totalchargecount = value;
            }
            else if ((fieldNumber == 11)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // ReadString decodes the length-prefixed bytes as UTF-8. A repeated field 11
                // replaces the earlier text.
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. firsttxt1 = result_name;
            }
            else if ((fieldNumber == 12)) {
                // Fields 12 to 18 follow the same pattern as field 11, each for its own string
                // member.
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. firsttxt2 = result_name;
            }
            else if ((fieldNumber == 13)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. dailytxt1 = result_name;
            }
            else if ((fieldNumber == 14)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if((result_name != null))
                    __pbn__instance. dailytxt2 = result_name;
            }
            else if ((fieldNumber == 15)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if (result_name != null)
                    __pbn__instance. oncetxt1 = result_name;
            }
            else if ((fieldNumber == 16)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. oncetxt2 = result_name;
            }
            else if ((fieldNumber == 17)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. totaltxt1 = result_name;
            }
            else if ((fieldNumber == 18)) {
                string result_name;
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                result_name = __pbn__input.ReadString();
                if ((result_name != null))
                    __pbn__instance. totaltxt2 = result_name;
            }
            else
            {
                // Any field number outside 1 to 18 arrives here.
                if ((__pbn__instance == null)) {
                    global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
                    __pbn__instance = next_obj;
                }
                // AppendExtensionData stores the raw field on the instance instead of discarding
                // it, and Write later replays that stored data.
                __pbn__input.AppendExtensionData(__pbn__instance);
            }
        }
        // The instance can still be null here only when the input held no fields at all, such as
        // an empty message. The caller then gets a new default object, so Read never returns null.
        if ((__pbn__instance == null)) {
            global::PBMessage.GM_ChargeInfo next_obj = new global::PBMessage.GM_ChargeInfo();
            global::ProtoBuf.ProtoReader.NoteObject(next_obj, __pbn__input);
            __pbn__instance = next_obj;
        }
        return __pbn__instance;
    }
}
