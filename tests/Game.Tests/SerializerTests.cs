/*
 * Round-trips protobuf messages through the serializer and checks that scalar, nested, repeated
 * and packed fields come back unchanged. Serialize and Deserialize each use a fresh
 * PBMessageSerializer over a MemoryStream.
 */
using System.IO;
using PBMessage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Messages go through the precompiled PBMessageSerializer the way the client puts them on the
    /// wire: Serialize into a stream, then Deserialize the bytes as the expected type.
    /// </summary>
    public class SerializerTests
    {
        /// <summary>
        /// Serializes and then deserializes as the same type, so any field that is lost or mistyped
        /// shows up as an inequality.
        /// </summary>
        static T RoundTrip<T>(T message)
        {
            return (T)Read<T>(Bytes(message));
        }

        static byte[] Bytes(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new PBMessageSerializer().Serialize(stream, message);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns object because the serializer does, leaving the cast to callers; the null
        /// argument asks for a new instance of the given type to be built.
        /// </summary>
        static object Read<T>(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return new PBMessageSerializer().Deserialize(stream, null, typeof(T));
            }
        }

        [Fact]
        public void ScalarFieldsComeBackEqual()
        {
            GM_NetRoleAction sent = new GM_NetRoleAction();
            sent.id = -7;
            sent.posX = 12.5f;
            sent.time = 1234567890123L;
            // 4,000,000,000 is beyond the int range and 1,234,567,890,123 is beyond 32 bits, so
            // both need their full widths to survive.
            sent.hp = 4000000000u;
            sent.name = "hero";

            GM_NetRoleAction got = RoundTrip(sent);

            Assert.Equal(-7, got.id);
            Assert.Equal(12.5f, got.posX);
            Assert.Equal(1234567890123L, got.time);
            Assert.Equal(4000000000u, got.hp);
            Assert.Equal("hero", got.name);
        }

        [Fact]
        public void NestedMessageComesBackEqual()
        {
            GM_GemmeDemount_Return sent = new GM_GemmeDemount_Return();
            sent.result = 3;
            sent.equipinfo = new GM_GemmeEquipItem();
            // A value above 32 bits inside the nested message shows its 64-bit width survives
            // nesting.
            sent.equipinfo.gmid = 9000000001L;
            GM_GemmeItem gem = new GM_GemmeItem();
            gem.holenum = 2;
            gem.gemmeid = 501;
            sent.equipinfo.item.Add(gem);

            GM_GemmeDemount_Return got = RoundTrip(sent);

            Assert.Equal(3, got.result);
            Assert.Equal(9000000001L, got.equipinfo.gmid);
            Assert.Single(got.equipinfo.item);
            Assert.Equal(2, got.equipinfo.item[0].holenum);
            Assert.Equal(501, got.equipinfo.item[0].gemmeid);
        }

        [Fact]
        public void RepeatedFieldComesBackEqualInOrder()
        {
            GM_UnlockSystemList sent = new GM_UnlockSystemList();
            // The negative entry and the multi-byte 300 test varint edge cases, and the order must
            // match exactly.
            sent.enumID.AddRange(new[] { 4, 0, 300, -1 });
            sent.count = 4;

            GM_UnlockSystemList got = RoundTrip(sent);

            Assert.Equal(new[] { 4, 0, 300, -1 }, got.enumID);
            Assert.Equal(4, got.count);
        }

        [Fact]
        public void PackedListIsReadAndComesBackEqual()
        {
            // result = 1, then field 4 as one packed block (tag 0x22, 3 bytes): 5 and 150.
            byte[] packed = { 0x08, 0x01, 0x22, 0x03, 0x05, 0x96, 0x01 };

            // Reads bytes that were never written by the serializer, proving it accepts the packed
            // form of a repeated field.
            GM_SkillUpgradeResult got = (GM_SkillUpgradeResult)Read<GM_SkillUpgradeResult>(packed);
            Assert.Equal(1, got.result);
            Assert.Equal(new[] { 5, 150 }, got.unlockskillid);

            // Writing the read message back checks only the values, not whether the serializer
            // itself packs the field.
            GM_SkillUpgradeResult again = RoundTrip(got);
            Assert.Equal(new[] { 5, 150 }, again.unlockskillid);
        }
    }
}
