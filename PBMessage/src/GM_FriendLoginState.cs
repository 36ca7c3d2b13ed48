namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FriendLoginState")]
	public class GM_FriendLoginState : global::ProtoBuf.IExtensible
	{
		public GM_FriendLoginState() {}

		private int _friendid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int friendid
		{
			get { return _friendid; }
			set { _friendid = value; }
		}
		private int _online;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int online
		{
			get { return _online; }
			set { _online = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
