namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetOnlineResult")]
	public class GM_GetOnlineResult : global::ProtoBuf.IExtensible
	{
		public GM_GetOnlineResult() {}

		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private int _nextlefttime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nextlefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextlefttime
		{
			get { return _nextlefttime; }
			set { _nextlefttime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
