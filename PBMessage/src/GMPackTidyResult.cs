namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackTidyResult")]
	public class GMPackTidyResult : global::ProtoBuf.IExtensible
	{
		public GMPackTidyResult() {}

		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		private int _m_Resutl;
		/// <summary>
		/// The contract name of field 2 matches the property name m_Resutl exactly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Resutl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Resutl
		{
			get { return _m_Resutl; }
			set { _m_Resutl = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
