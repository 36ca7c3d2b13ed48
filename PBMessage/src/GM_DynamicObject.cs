/*
 * Describes one item definition as protobuf message GM_DynamicObject, with eighteen required
 * fields: mostly ints, plus the strings m_Name, m_Icon and m_Describe. Each property is a plain
 * get/set over its private field with no validation, so any int, negatives included, is stored and
 * sent unchanged. GM_DynObjects holds a list of these and encodes them as nested messages in list
 * order. Because every field is required, protobuf-net writes all eighteen tags for each instance,
 * even when a value is 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DynamicObject")]
	public class GM_DynamicObject : global::ProtoBuf.IExtensible
	{
		public GM_DynamicObject() {}

		/// <summary>
		/// Field numbers 1 to 18 follow declaration order. A member added in the middle must still
		/// get a fresh number, because peers match fields by number, not by position or name.
		/// </summary>
		private int _m_TypeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_TypeID
		{
			get { return _m_TypeID; }
			set { _m_TypeID = value; }
		}
		/// <summary>
		/// The three string fields start null. The Default format sends a string as length-prefixed
		/// UTF-8, so multi-byte characters take more than one byte each.
		/// </summary>
		private string _m_Name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
		private int _m_UsedLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_UsedLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_UsedLevel
		{
			get { return _m_UsedLevel; }
			set { _m_UsedLevel = value; }
		}
		private int _m_ActObject;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_ActObject", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ActObject
		{
			get { return _m_ActObject; }
			set { _m_ActObject = value; }
		}
		private int _m_Kind;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Kind
		{
			get { return _m_Kind; }
			set { _m_Kind = value; }
		}
		private int _m_SubKind;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_SubKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SubKind
		{
			get { return _m_SubKind; }
			set { _m_SubKind = value; }
		}
		private int _m_Color;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Color
		{
			get { return _m_Color; }
			set { _m_Color = value; }
		}
		private int _m_Weight;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Weight
		{
			get { return _m_Weight; }
			set { _m_Weight = value; }
		}
		/// <summary>
		/// m_StackLimit and m_BagLimit are ordinary ints; nothing in this class bounds either one
		/// or relates one to the other.
		/// </summary>
		private int _m_StackLimit;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_StackLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_StackLimit
		{
			get { return _m_StackLimit; }
			set { _m_StackLimit = value; }
		}
		private int _m_BagLimit;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_BagLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_BagLimit
		{
			get { return _m_BagLimit; }
			set { _m_BagLimit = value; }
		}
		private int _m_PickType;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_PickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PickType
		{
			get { return _m_PickType; }
			set { _m_PickType = value; }
		}
		private int _m_GetType;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_GetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_GetType
		{
			get { return _m_GetType; }
			set { _m_GetType = value; }
		}
		/// <summary>
		/// m_BuyGold and m_SellGold are independent values. The class does not check that either is
		/// non-negative or that one is at least the other.
		/// </summary>
		private int _m_BuyGold;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_BuyGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_BuyGold
		{
			get { return _m_BuyGold; }
			set { _m_BuyGold = value; }
		}
		private string _m_Icon;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Icon
		{
			get { return _m_Icon; }
			set { _m_Icon = value; }
		}
		private int _m_SellGold;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"m_SellGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_SellGold
		{
			get { return _m_SellGold; }
			set { _m_SellGold = value; }
		}
		/// <summary>
		/// m_ValidTime is a plain 32-bit int with TwosComplement varint encoding. A value of 0 is
		/// still written because the field is required.
		/// </summary>
		private int _m_ValidTime;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"m_ValidTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ValidTime
		{
			get { return _m_ValidTime; }
			set { _m_ValidTime = value; }
		}
		/// <summary>
		/// m_CanDecompose is declared as an int, not a bool, so any value round-trips; the class
		/// gives no meaning to it.
		/// </summary>
		private int _m_CanDecompose;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"m_CanDecompose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_CanDecompose
		{
			get { return _m_CanDecompose; }
			set { _m_CanDecompose = value; }
		}
		private string _m_Describe;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"m_Describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Describe
		{
			get { return _m_Describe; }
			set { _m_Describe = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
