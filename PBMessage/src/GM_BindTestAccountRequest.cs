/*
 * Sends five required strings, testAccountName, testPassword, newAccountName, newPassword and
 * platform, as tags 1 to 5 of a protobuf-net message, each written as length-prefixed UTF-8. None
 * has an initializer, so each stays null until the caller sets it.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BindTestAccountRequest")]
	public class GM_BindTestAccountRequest : global::ProtoBuf.IExtensible
	{
		public GM_BindTestAccountRequest() {}

		/// <summary>
		/// The length prefix counts UTF-8 bytes, not characters, so a non-ASCII name takes more
		/// bytes than it has characters.
		/// </summary>
		private string _testAccountName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"testAccountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string testAccountName
		{
			get { return _testAccountName; }
			set { _testAccountName = value; }
		}
		private string _testPassword;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"testPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string testPassword
		{
			get { return _testPassword; }
			set { _testPassword = value; }
		}
		private string _newAccountName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"newAccountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string newAccountName
		{
			get { return _newAccountName; }
			set { _newAccountName = value; }
		}
		private string _newPassword;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"newPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string newPassword
		{
			get { return _newPassword; }
			set { _newPassword = value; }
		}
		private string _platform;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		/// <summary>
		/// Keeps any tags other than 1 to 5 found while reading, so they survive a read and
		/// rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
