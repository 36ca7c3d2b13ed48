namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackDeleteObject")]
	public class GMPackDeleteObject : global::ProtoBuf.IExtensible
	{
		public GMPackDeleteObject() {}

		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		private int _m_Grid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Grid
		{
			get { return _m_Grid; }
			set { _m_Grid = value; }
		}
		private int _m_Count;
		/// <summary>
		/// Because the count is required, a count of 0 is written rather than dropped. A count of
		/// 300 takes two varint bytes, 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		private long _m_GMID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_GMID
		{
			get { return _m_GMID; }
			set { _m_GMID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
