/*
 * Sends a single required account name string under tag 1 and nothing else.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AccountExistRequest")]
	public class GM_AccountExistRequest : global::ProtoBuf.IExtensible
	{
		public GM_AccountExistRequest() {}

		private string _m_AccountName;
		/// <summary>
		/// Encoded as the tag key 10, which is (1 &lt;&lt; 3) | 2, followed by the UTF-8 byte
		/// length and then the bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_AccountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountName
		{
			get { return _m_AccountName; }
			set { _m_AccountName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
