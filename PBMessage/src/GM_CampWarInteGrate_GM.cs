namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarInteGrate_GM")]
	public class GM_CampWarInteGrate_GM : global::ProtoBuf.IExtensible
	{
		public GM_CampWarInteGrate_GM() {}

		private int _m_LeftIntegrate;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_LeftIntegrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_LeftIntegrate
		{
			get { return _m_LeftIntegrate; }
			set { _m_LeftIntegrate = value; }
		}
		private int _m_RightIntegrste;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RightIntegrste", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RightIntegrste
		{
			get { return _m_RightIntegrste; }
			set { _m_RightIntegrste = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
