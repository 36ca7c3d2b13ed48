public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes one GM_CheckRoleInfo as a protobuf message body through the ProtoWriter passed in, so
	/// it depends on the caller having set up and later flushing that writer. The method first
	/// insists on the exact runtime type. It then emits each member under a fixed field number, in
	/// ascending number order. Field 1 is always written. Every other field is written only when it
	/// differs from its default: null or empty for the string, zero for the numbers. The body ends
	/// with any extension data the instance carries.
	/// </summary>
	private static void Write(PBMessage.GM_CheckRoleInfo instance, ProtoBuf.ProtoWriter dest)
	{
		// The check compares exact runtime types, so an instance of a class derived from
		// GM_CheckRoleInfo fails it even though it would fit the parameter type. In that case
		// ThrowUnexpectedSubtype is reached before anything is written to dest.
		if (((object)instance).GetType() != typeof(PBMessage.GM_CheckRoleInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CheckRoleInfo), ((object)instance).GetType());
		}
		// Unlike every later field, id has no zero check, so field 1 always appears on the wire.
		// With id 0 the output still starts with the header byte 8, from (1 << 3) | 0 for field 1
		// as a varint, followed by the value byte 0.
		int num = instance.id;
		// Each field is written as a header first and then its value. The header carries the field
		// number and wire type, and the matching Write call must follow before the next header is
		// written.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		string text = instance.name;
		// A null name and an empty name both leave field 2 out entirely, so a reader cannot tell
		// these two cases apart.
		if (text != null)
		{
			if (!(text == ""))
			{
				// Field 2 uses the length-delimited String wire type, so its header byte is (2 <<
				// 3) | 2 = 18. WriteString then emits the UTF-8 byte length followed by the bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
		}
		int num2 = instance.profession;
		// From here on, a zero value is skipped rather than written, and a reader that finds the
		// field absent gets the default 0 back. Negative values still pass this check. As plain
		// int32 varints, negatives take ten bytes each, because they are sign-extended to 64 bits.
		if (num2 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = instance.level;
		if (num3 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		// The hp values are written from separate members here (hpfull, hpnow, hprecovernow) and
		// again later as hp (field 50) and hprecover (field 71). Each goes under its own field
		// number and its own zero check.
		int num4 = instance.hpfull;
		if (num4 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		int num5 = instance.hpnow;
		if (num5 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
		}
		int num6 = instance.hprecovernow;
		if (num6 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
		}
		int num7 = instance.mpfull;
		if (num7 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
		}
		int num8 = instance.mpnow;
		if (num8 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
		}
		int num9 = instance.mprecovernow;
		if (num9 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num9, dest);
		}
		int num10 = instance.tiredvalue;
		if (num10 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
		}
		int num11 = instance.honourvalue;
		if (num11 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num11, dest);
		}
		int num12 = instance.prestige;
		if (num12 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num12, dest);
		}
		int num13 = instance.accomplishment;
		if (num13 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num13, dest);
		}
		// Fields 1 through 15 fit the field number and wire type into a single header byte. For
		// example, field 15 as a varint gives (15 << 3) | 0 = 120, which is below 128.
		int num14 = instance.fightvalue;
		if (num14 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num14, dest);
		}
		// From field 16 onward, the header needs two varint bytes. Field 16 gives (16 << 3) = 128,
		// which is the first value that no longer fits in seven bits.
		int num15 = instance.statuelevel;
		if (num15 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num15, dest);
		}
		// money is a long and goes through WriteInt64 rather than WriteInt32. A value above
		// int.MaxValue, such as 3000000000, therefore keeps its full magnitude on the wire as a
		// five-byte varint.
		long num16 = instance.money;
		if (num16 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num16, dest);
		}
		// gold is a long and follows the same rule as money: it is written with WriteInt64 under
		// the Variant wire type and skipped when it is 0.
		long num17 = instance.gold;
		if (num17 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num17, dest);
		}
		// score falls back to a 32-bit int between the long fields money, gold and exp. The Write
		// call has to match each member's declared type.
		int num18 = instance.score;
		if (num18 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num18, dest);
		}
		long num19 = instance.exp;
		if (num19 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num19, dest);
		}
		// last_login_time and system_mail_time are written as raw long varints. Nothing here
		// converts or checks their units, and a value of 0 is omitted like any other zero.
		long num20 = instance.last_login_time;
		if (num20 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num20, dest);
		}
		long num21 = instance.system_mail_time;
		if (num21 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num21, dest);
		}
		// pet is declared as a long and uses WriteInt64, even though it sits among int fields. Its
		// zero check is on the 64-bit value.
		long num22 = instance.pet;
		if (num22 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num22, dest);
		}
		int num23 = instance.pet_bag_grid;
		if (num23 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num23, dest);
		}
		int num24 = instance.gang_rich;
		if (num24 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num24, dest);
		}
		int num25 = instance.totalgrade;
		if (num25 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num25, dest);
		}
		// Field numbers jump from 26 straight to 50. This method never writes numbers 27 to 49.
		// The header for field 50 is (50 << 3) = 400, which takes two varint bytes.
		int num26 = instance.hp;
		if (num26 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num26, dest);
		}
		int num27 = instance.mp;
		if (num27 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num27, dest);
		}
		// The attribute block from field 52 on follows the same pattern as the fields before it:
		// read the int member, skip it when it is zero, and otherwise write a Variant header and
		// the value.
		int num28 = instance.strength;
		if (num28 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num28, dest);
		}
		int num29 = instance.intellect;
		if (num29 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num29, dest);
		}
		int num30 = instance.stamina;
		if (num30 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num30, dest);
		}
		int num31 = instance.spirit;
		if (num31 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num31, dest);
		}
		int num32 = instance.phyattack;
		if (num32 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num32, dest);
		}
		int num33 = instance.magattack;
		if (num33 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num33, dest);
		}
		int num34 = instance.indattack;
		if (num34 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num34, dest);
		}
		int num35 = instance.phydefense;
		if (num35 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num35, dest);
		}
		int num36 = instance.magdefense;
		if (num36 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num36, dest);
		}
		int num37 = instance.phycritical;
		if (num37 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num37, dest);
		}
		int num38 = instance.magcritical;
		if (num38 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num38, dest);
		}
		// The order of these blocks follows the field numbers. Readers do not require that order,
		// but keeping it means the output stays in ascending field order.
		int num39 = instance.hit;
		if (num39 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num39, dest);
		}
		int num40 = instance.dodge;
		if (num40 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num40, dest);
		}
		int num41 = instance.blocking;
		if (num41 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num41, dest);
		}
		int num42 = instance.attspeed;
		if (num42 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num42, dest);
		}
		int num43 = instance.castspeed;
		if (num43 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num43, dest);
		}
		int num44 = instance.copymovespeed;
		if (num44 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num44, dest);
		}
		int num45 = instance.townmovespeed;
		if (num45 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num45, dest);
		}
		int num46 = instance.magresistance;
		if (num46 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num46, dest);
		}
		// hprecover is a float. It uses the Fixed32 wire type and WriteSingle, so it always takes
		// four bytes whenever it is written. Because -0f compares equal to 0f, negative zero is
		// omitted as well. NaN compares unequal to 0f, so NaN is written.
		float num47 = instance.hprecover;
		if (num47 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(num47, dest);
		}
		// mprecover is handled the same way as hprecover. Under field 72, its two-byte header is
		// followed by exactly four bytes of float data.
		float num48 = instance.mprecover;
		if (num48 != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(num48, dest);
		}
		// After the two float fields, the remaining members return to int32 varints under the
		// Variant wire type.
		int num49 = instance.spasticity;
		if (num49 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num49, dest);
		}
		int num50 = instance.rigidity;
		if (num50 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num50, dest);
		}
		// The element fields come in reinforce and resistance pairs on consecutive numbers (75 and
		// 76, 77 and 78, and so on up to 82). Each member of a pair is checked and written on its
		// own.
		int num51 = instance.icereinforce;
		if (num51 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num51, dest);
		}
		int num52 = instance.iceresistance;
		if (num52 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num52, dest);
		}
		int num53 = instance.firereinforce;
		if (num53 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num53, dest);
		}
		int num54 = instance.fireresistance;
		if (num54 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num54, dest);
		}
		int num55 = instance.lightreinforce;
		if (num55 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(79, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num55, dest);
		}
		int num56 = instance.lightresistance;
		if (num56 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num56, dest);
		}
		int num57 = instance.darkreinforce;
		if (num57 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(81, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num57, dest);
		}
		int num58 = instance.darkresistance;
		if (num58 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(82, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num58, dest);
		}
		// carryweight is field 83. Its zero check and encoding are the same as for the
		// neighbouring int fields.
		int num59 = instance.carryweight;
		if (num59 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(83, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num59, dest);
		}
		int num60 = instance.superrigidity;
		if (num60 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(84, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num60, dest);
		}
		// The resistance fields from 85 to 101 each get their own number, in ascending order.
		// Adding a field means giving it a new number rather than reusing one of these.
		int num61 = instance.bleedresistance;
		if (num61 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(85, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num61, dest);
		}
		int num62 = instance.intoxresistance;
		if (num62 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(86, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num62, dest);
		}
		int num63 = instance.elecresistance;
		if (num63 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(87, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num63, dest);
		}
		int num64 = instance.scorchresistance;
		if (num64 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(88, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num64, dest);
		}
		int num65 = instance.frozenresistance;
		if (num65 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(89, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num65, dest);
		}
		int num66 = instance.vertigoresistance;
		if (num66 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(90, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num66, dest);
		}
		int num67 = instance.tieresistance;
		if (num67 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(91, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num67, dest);
		}
		int num68 = instance.sleepresistance;
		if (num68 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(92, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num68, dest);
		}
		int num69 = instance.petriresistance;
		if (num69 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(93, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num69, dest);
		}
		int num70 = instance.sensresistance;
		if (num70 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(94, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num70, dest);
		}
		int num71 = instance.slowresistance;
		if (num71 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(95, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num71, dest);
		}
		int num72 = instance.chaosresistance;
		if (num72 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(96, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num72, dest);
		}
		int num73 = instance.curseresistance;
		if (num73 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(97, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num73, dest);
		}
		int num74 = instance.disarmresistance;
		if (num74 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(98, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num74, dest);
		}
		int num75 = instance.sunderresistance;
		if (num75 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num75, dest);
		}
		int num76 = instance.silentresistance;
		if (num76 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num76, dest);
		}
		int num77 = instance.dreadresistance;
		if (num77 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num77, dest);
		}
		// ignorephyattack and ignoremagattack go under fields 102 and 103. They are ints and are
		// skipped when they are zero.
		int num78 = instance.ignorephyattack;
		if (num78 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num78, dest);
		}
		int num79 = instance.ignoremagattack;
		if (num79 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num79, dest);
		}
		// accountid is the highest-numbered field written, at 104. Its header is (104 << 3) = 832,
		// which encodes as two varint bytes.
		int num80 = instance.accountid;
		if (num80 != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num80, dest);
		}
		// Extension data is appended after all the known fields, so unknown fields read into the
		// instance are carried along when it is written again. The cast requires GM_CheckRoleInfo
		// to implement IExtensible. This call must stay last so that the known fields come before
		// any appended data.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
}
