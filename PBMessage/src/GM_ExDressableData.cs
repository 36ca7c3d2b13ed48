/*
 * Protobuf message bundling the ints result and ownerid, a 64-bit gmid, eight required nested
 * messages and two optional ints, repair and grade. The nested fields run from GM_EquipUpgradeItem
 * under tag 4 to GM_DressBase under tag 13, and all start null because the constructor creates
 * none of them. Each nested message is written length-prefixed under its own tag, so the tag
 * numbers 1 to 13 fix the wire layout whatever the property order.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExDressableData")]
	public class GM_ExDressableData : global::ProtoBuf.IExtensible
	{
		public GM_ExDressableData() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _ownerid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ownerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ownerid
		{
			get { return _ownerid; }
			set { _ownerid = value; }
		}
		private long _gmid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		/// <summary>
		/// Reuses the GM_EquipUpgradeItem type that GM_EquipUpgradeReturn.iteminfo carries, so both
		/// messages share its gmid, type, level and curexp layout.
		/// </summary>
		private GM_EquipUpgradeItem _upgrade;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"upgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_EquipUpgradeItem upgrade
		{
			get { return _upgrade; }
			set { _upgrade = value; }
		}
		private GM_ExAdditionInfo _addition;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"addition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExAdditionInfo addition
		{
			get { return _addition; }
			set { _addition = value; }
		}
		private GM_ExGemInfo _gem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExGemInfo gem
		{
			get { return _gem; }
			set { _gem = value; }
		}
		/// <summary>
		/// Only tag 7 identifies this field on the wire; the property name safecrafe plays no part
		/// in the encoding.
		/// </summary>
		private GM_ExSagecraftInfo _safecrafe;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"safecrafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExSagecraftInfo safecrafe
		{
			get { return _safecrafe; }
			set { _safecrafe = value; }
		}
		/// <summary>
		/// This property has the same name, desealtime, as the int inside GM_ExDesealTime, but here
		/// it holds the whole nested message, so the int is reached as desealtime.desealtime.
		/// </summary>
		private GM_ExDesealTime _desealtime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"desealtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExDesealTime desealtime
		{
			get { return _desealtime; }
			set { _desealtime = value; }
		}
		private GM_ExAppendAttr _appendattr;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"appendattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExAppendAttr appendattr
		{
			get { return _appendattr; }
			set { _appendattr = value; }
		}
		private GM_ExAppendBuff _appendbuff;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"appendbuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_ExAppendBuff appendbuff
		{
			get { return _appendbuff; }
			set { _appendbuff = value; }
		}
		/// <summary>
		/// Optional with a default of 0. A repair of 0 is skipped when writing, and a missing tag
		/// 11 reads back as 0.
		/// </summary>
		private int _repair = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"repair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int repair
		{
			get { return _repair; }
			set { _repair = value; }
		}
		/// <summary>
		/// Follows the same rule as repair, under tag 12. For example, a grade of 5 writes two
		/// bytes, the tag and the value, while a grade of 0 writes none.
		/// </summary>
		private int _grade = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private GM_DressBase _baseinfo;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"baseinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_DressBase baseinfo
		{
			get { return _baseinfo; }
			set { _baseinfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
