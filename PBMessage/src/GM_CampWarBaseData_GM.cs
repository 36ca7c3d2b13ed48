/*
 * Protobuf-net message carrying seven required int counters, fields 1 through 7, each written as a
 * varint every time, even when 0. Nothing here checks how the values relate, so m_NowCurrentKill
 * is not held at or below m_MaxCurrentKill.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarBaseData_GM")]
	public class GM_CampWarBaseData_GM : global::ProtoBuf.IExtensible
	{
		public GM_CampWarBaseData_GM() {}

		/// <summary>
		/// Fields follow the order of their numbers, from 1 for m_MaxCurrentKill up to 7 for
		/// m_Inspire; changing a number breaks peers that read by that number.
		/// </summary>
		private int _m_MaxCurrentKill;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_MaxCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_MaxCurrentKill
		{
			get { return _m_MaxCurrentKill; }
			set { _m_MaxCurrentKill = value; }
		}
		private int _m_NowCurrentKill;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_NowCurrentKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_NowCurrentKill
		{
			get { return _m_NowCurrentKill; }
			set { _m_NowCurrentKill = value; }
		}
		private int _m_WinNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_WinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WinNum
		{
			get { return _m_WinNum; }
			set { _m_WinNum = value; }
		}
		private int _m_LoseNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_LoseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LoseNum
		{
			get { return _m_LoseNum; }
			set { _m_LoseNum = value; }
		}
		private int _m_Presit;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Presit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Presit
		{
			get { return _m_Presit; }
			set { _m_Presit = value; }
		}
		/// <summary>
		/// The int type allows negative values, but each costs ten bytes under TwosComplement,
		/// while 0 to 127 cost one.
		/// </summary>
		private int _m_Money;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Money
		{
			get { return _m_Money; }
			set { _m_Money = value; }
		}
		/// <summary>
		/// m_Inspire has the same name and type as m_Inspire in GM_CampWarInspireReturn_GM, where
		/// it is field 2 rather than 7.
		/// </summary>
		private int _m_Inspire;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Inspire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Inspire
		{
			get { return _m_Inspire; }
			set { _m_Inspire = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
