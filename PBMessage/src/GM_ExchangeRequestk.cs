namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExchangeRequestk")]
	public class GM_ExchangeRequestk : global::ProtoBuf.IExtensible
	{
		public GM_ExchangeRequestk() {}

		private int _m_ChipId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ChipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ChipId
		{
			get { return _m_ChipId; }
			set { _m_ChipId = value; }
		}
		private int _m_Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
