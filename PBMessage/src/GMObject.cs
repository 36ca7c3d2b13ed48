namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMObject")]
	public class GMObject : global::ProtoBuf.IExtensible
	{
		public GMObject() {}

		private long _m_GMID;
		/// <summary>
		/// The GMID is a long while every other field is an int, so it is the only field that can
		/// hold values beyond the int range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_GMID
		{
			get { return _m_GMID; }
			set { _m_GMID = value; }
		}
		private int _m_TypeID;
		/// <summary>
		/// Fields 2 through 8 are required ints, so each is written even at 0. An entry with all
		/// zeros still costs two bytes per field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_TypeID
		{
			get { return _m_TypeID; }
			set { _m_TypeID = value; }
		}
		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		private int _m_Grid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Grid
		{
			get { return _m_Grid; }
			set { _m_Grid = value; }
		}
		private int _m_Count;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		private int _m_Bind;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Bind
		{
			get { return _m_Bind; }
			set { _m_Bind = value; }
		}
		private int _m_Seal;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Seal
		{
			get { return _m_Seal; }
			set { _m_Seal = value; }
		}
		private int _m_Indate;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_Indate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Indate
		{
			get { return _m_Indate; }
			set { _m_Indate = value; }
		}
		private int _m_way = default(int);
		/// <summary>
		/// m_way is the only optional field. A value of 0 is not written, and entries from senders
		/// that never set field 9 are read back with 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_way", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_way
		{
			get { return _m_way; }
			set { _m_way = value; }
		}
		/// <summary>
		/// Unknown fields are held here, so reading and re-writing an entry keeps them. The object
		/// is created only when GetExtensionObject is called with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
