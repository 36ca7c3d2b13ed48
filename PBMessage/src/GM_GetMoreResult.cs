namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GetMoreResult")]
	public class GM_GetMoreResult : global::ProtoBuf.IExtensible
	{
		public GM_GetMoreResult() {}

		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_Friend> _roledata = new global::System.Collections.Generic.List<GM_Friend>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roledata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Friend> roledata
		{
			get { return _roledata; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
