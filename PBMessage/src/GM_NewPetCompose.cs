namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewPetCompose")]
	public class GM_NewPetCompose : global::ProtoBuf.IExtensible
	{
		public GM_NewPetCompose() {}

		private int _petid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int petid
		{
			get { return _petid; }
			set { _petid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
