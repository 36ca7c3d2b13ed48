namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DeleteId")]
	public class GM_DeleteId : global::ProtoBuf.IExtensible
	{
		public GM_DeleteId() {}

		private int _deleteid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"deleteid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int deleteid
		{
			get { return _deleteid; }
			set { _deleteid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
