namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FriendFBState")]
	public class GM_FriendFBState : global::ProtoBuf.IExtensible
	{
		public GM_FriendFBState() {}

		private int _friendid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendid
		{
			get { return _friendid; }
			set { _friendid = value; }
		}
		private int _infb;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"infb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int infb
		{
			get { return _infb; }
			set { _infb = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
