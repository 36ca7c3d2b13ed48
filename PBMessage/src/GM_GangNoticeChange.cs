namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangNoticeChange")]
	public class GM_GangNoticeChange : global::ProtoBuf.IExtensible
	{
		public GM_GangNoticeChange() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// The notice field has no length limit in this class; its text is written as
		/// length-prefixed UTF-8, so for non-ASCII text the byte count on the wire can exceed the
		/// character count.
		/// </summary>
		private string _notice;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
			get { return _notice; }
			set { _notice = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
