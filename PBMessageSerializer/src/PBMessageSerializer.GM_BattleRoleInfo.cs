/*
 * Turns a GM_BattleRoleInfo into protobuf wire format through protobuf-net's ProtoWriter, as one
 * piece of a partial TypeModel-derived serializer. Write first rejects any object whose runtime
 * type is not exactly GM_BattleRoleInfo. It then emits each known member in ascending field-number
 * order as a field header followed by a varint or length-prefixed value, and finally appends any
 * extension data the object carries. Every member except roleId and fbTypeID is left out when it
 * holds its default (zero, false, null or empty string), so omitted fields cost no bytes on the
 * wire.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes every known member of obj to dest, then its extension data. obj must not be null,
    /// because calling obj.GetType() on a null reference throws NullReferenceException before
    /// anything is written. Nothing is returned; all output goes into dest, whose state moves
    /// forward with each header and value.
    /// </summary>
    static void Write(GM_BattleRoleInfo obj, ProtoWriter dest)
    {

        // The check uses exact type equality rather than an is-test, because this writer only
        // knows the members declared on GM_BattleRoleInfo, and a derived object's extra members
        // would be silently dropped. The expected and actual types are passed to
        // ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof(GM_BattleRoleInfo)) ThrowUnexpectedSubtype(typeof(GM_BattleRoleInfo), obj.GetType());

        // obj.roleId
        {
            // roleId has no zero test, unlike most members below, so field 1 is always present in
            // the output even when the value is 0.
            int tmp = obj.roleId;
            // The header packs the field number and wire type into one varint as (number << 3) |
            // type. Field 1 with Variant (type 0) gives 8, a single byte 0x08, so a roleId of 0
            // costs two bytes: 0x08 0x00.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteInt32 uses plain varint encoding, not zigzag. A negative roleId is
            // sign-extended to 64 bits and takes ten bytes, while small positive values take one
            // or two.
            ProtoWriter.WriteInt32(tmp, dest);
        }
        // The do/while(false) runs its body exactly once. Nothing inside breaks out early, so it
        // only groups the default-skipping members into one scope.
        do
        {
            // obj.typeID
            {
                // typeID is a long, and it is compared against 0L so that the default value writes
                // nothing at all, neither header nor value.
                long tmp = obj.typeID;
                if (tmp != 0L)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    // Field 2's header is (2 << 3) | 0 = 16, byte 0x10. As with Int32, a negative
                    // long is written as a ten-byte varint.
                    ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            // obj.name

            {
                string tmp = obj.name;
                // A null name and an empty name are treated alike: neither writes field 3, so the
                // output cannot tell the two apart.
                if (tmp != null && tmp != "")
                {
                    // WireType.String is the length-delimited wire type 2, so the header is (3 <<
                    // 3) | 2 = 26, byte 0x1A. WriteString then writes the UTF-8 byte count as a
                    // varint, followed by the bytes.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(tmp, dest);
                }
            }
            // obj.professionID

            {
                // Fields 4 to 11 are all uint and share one pattern: zero is skipped and any other
                // value is written as an unsigned varint.
                uint tmp = obj.professionID;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    // Unsigned varints take seven bits per byte, low group first, with the high
                    // bit set when more bytes follow. For example, a level of 300 becomes 0xAC
                    // 0x02: 300 & 0x7F = 0x2C, plus the continuation bit gives 0xAC, and 300 >> 7
                    // = 2.
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.level

            {
                uint tmp = obj.level;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.maxHp

            {
                uint tmp = obj.maxHp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.hp

            {
                // hp and maxHp are tested separately. A zero hp with a non-zero maxHp writes field
                // 6 but not field 7, and the reader gets hp as its default.
                uint tmp = obj.hp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.maxMp

            {
                uint tmp = obj.maxMp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.mp

            {
                uint tmp = obj.mp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.upgradeExp

            {
                uint tmp = obj.upgradeExp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.exp

            {
                uint tmp = obj.exp;
                if (tmp != (uint)0)
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.riderId

            {
                // The field numbers jump from 11 to 16 here, and this method writes nothing for 12
                // to 15.
                uint tmp = obj.riderId;
                if (tmp != (uint)0)
                {
                    // Field 16 is the first number whose header needs two bytes: (16 << 3) | 0 =
                    // 128, which encodes as 0x80 0x01. Headers for numbers up to 15 fit in one
                    // byte.
                    ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp, dest);
                }
            }
            // obj.fbTypeID
            {
                // Like roleId, fbTypeID is written even when it is zero, so field 42 always
                // appears in the output.
                int tmp = obj.fbTypeID;
                // The header for field 42 is 42 << 3 = 336, which encodes as the two bytes 0xD0
                // 0x02 (336 & 0x7F = 0x50 with the continuation bit, then 336 >> 7 = 2).
                ProtoWriter.WriteFieldHeader(42, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
            // obj.camps

            {
                int tmp = obj.camps;
                // The test is != 0 rather than > 0, so negative camps values are still written,
                // each as a ten-byte sign-extended varint.
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.type

            {
                int tmp = obj.type;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(44, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.iszero

            {
                bool tmp = obj.iszero;
                // Only true is written, because false is the bool default. When present, field 45
                // is the header 0xE8 0x02 followed by the single byte 0x01.
                if (tmp == true)
                {
                    ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(tmp, dest);
                }
            }
            // obj.strength

            {
                // Fields 100 to 152 are all int members that follow the camps pattern. Zero is
                // omitted, while positive and negative values are written as unsigned-style
                // varints of up to ten bytes.
                int tmp = obj.strength;
                if (tmp != 0)
                {
                    // Field 100's header is 800, encoded as 0xA0 0x02 0x06? No: 800 & 0x7F = 0x20
                    // with the continuation bit gives 0xA0, and 800 >> 7 = 6, so the header is the
                    // two bytes 0xA0 0x06. Every field number up to 2047 keeps a two-byte header.
                    ProtoWriter.WriteFieldHeader(100, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.intellect

            {
                int tmp = obj.intellect;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(101, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.stamina

            {
                int tmp = obj.stamina;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(102, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.spirit

            {
                int tmp = obj.spirit;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(103, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.phyattack

            {
                int tmp = obj.phyattack;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(104, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.magattack

            {
                int tmp = obj.magattack;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(105, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.indattack

            {
                int tmp = obj.indattack;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(106, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.phydefense

            {
                int tmp = obj.phydefense;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(107, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.magdefense

            {
                int tmp = obj.magdefense;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(108, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.phycritical

            {
                int tmp = obj.phycritical;
                if (tmp != 0)
                {
                    // Fields 109 and 110 are written one after the other but independently. Either
                    // can be present without the other, depending only on whether its own value is
                    // zero.
                    ProtoWriter.WriteFieldHeader(109, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.magcritical

            {
                int tmp = obj.magcritical;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(110, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.hit

            {
                int tmp = obj.hit;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(111, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.dodge

            {
                int tmp = obj.dodge;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(112, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.blocking

            {
                int tmp = obj.blocking;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(113, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.attspeed

            {
                int tmp = obj.attspeed;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(114, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.castspeed

            {
                int tmp = obj.castspeed;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(115, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.copymovespeed

            {
                int tmp = obj.copymovespeed;
                if (tmp != 0)
                {
                    // Fields 116 and 117 are separate numbers, so a reader sees one of them as
                    // absent whenever its value is zero, regardless of the other.
                    ProtoWriter.WriteFieldHeader(116, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.townmovespeed

            {
                int tmp = obj.townmovespeed;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(117, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.magresistance

            {
                int tmp = obj.magresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(118, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.hprecover

            {
                int tmp = obj.hprecover;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(119, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.mprecover

            {
                int tmp = obj.mprecover;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(120, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.spasticity

            {
                int tmp = obj.spasticity;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(121, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.rigidity

            {
                int tmp = obj.rigidity;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(122, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.icereinforce

            {
                int tmp = obj.icereinforce;
                if (tmp != 0)
                {
                    // From 123 upward, this method writes the members in consecutive field-number
                    // order. Readers accept fields in any order, so the ordering here only fixes
                    // the byte layout and does not affect decoding.
                    ProtoWriter.WriteFieldHeader(123, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.iceresistance

            {
                int tmp = obj.iceresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(124, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.firereinforce

            {
                int tmp = obj.firereinforce;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(125, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.fireresistance

            {
                int tmp = obj.fireresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(126, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.lightreinforce

            {
                int tmp = obj.lightreinforce;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(127, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.lightresistance

            {
                int tmp = obj.lightresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(128, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.darkreinforce

            {
                int tmp = obj.darkreinforce;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(129, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.darkresistance

            {
                int tmp = obj.darkresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(130, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.carryweight

            {
                int tmp = obj.carryweight;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(131, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.superrigidity

            {
                int tmp = obj.superrigidity;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(132, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.bleedresistance

            {
                int tmp = obj.bleedresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(133, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.intoxresistance

            {
                int tmp = obj.intoxresistance;
                if (tmp != 0)
                {
                    // The resistance members from 133 onward follow the same rule as those above
                    // it. An object whose resistances are all zero adds no bytes for this range.
                    ProtoWriter.WriteFieldHeader(134, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.elecresistance

            {
                int tmp = obj.elecresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(135, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.scorchresistance

            {
                int tmp = obj.scorchresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(136, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.frozenresistance

            {
                int tmp = obj.frozenresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(137, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.vertigoresistance

            {
                int tmp = obj.vertigoresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(138, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.tieresistance

            {
                int tmp = obj.tieresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(139, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.sleepresistance

            {
                int tmp = obj.sleepresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(140, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.petriresistance

            {
                int tmp = obj.petriresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(141, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.sensresistance

            {
                int tmp = obj.sensresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(142, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.slowresistance

            {
                int tmp = obj.slowresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(143, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.chaosresistance

            {
                int tmp = obj.chaosresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(144, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.curseresistance

            {
                int tmp = obj.curseresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(145, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.disarmresistance

            {
                int tmp = obj.disarmresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(146, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.sunderresistance

            {
                int tmp = obj.sunderresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(147, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.silentresistance

            {
                int tmp = obj.silentresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(148, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.dreadresistance

            {
                int tmp = obj.dreadresistance;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(149, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.ignorephyattack

            {
                int tmp = obj.ignorephyattack;
                if (tmp != 0)
                {
                    // Fields 150 and 151 use WriteInt32, so their encoding matches the other
                    // signed members. A change to zigzag or fixed-width encoding would need a
                    // matching reader, because the wire type alone does not tell them apart.
                    ProtoWriter.WriteFieldHeader(150, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.ignoremagattack

            {
                int tmp = obj.ignoremagattack;
                if (tmp != 0)
                {
                    ProtoWriter.WriteFieldHeader(151, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // obj.rigor

            {
                int tmp = obj.rigor;
                if (tmp != 0)
                {
                    // Field 152 is the highest number this method writes. Any new member added
                    // here must use the number and type from the message definition, or readers
                    // will misplace or reject the value.
                    ProtoWriter.WriteFieldHeader(152, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(tmp, dest);
                }
            }

        } while (false);
        // This runs after all known fields, so any extension data stored on obj follows them in
        // the output. Unknown fields held by the object are emitted again rather than lost.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
