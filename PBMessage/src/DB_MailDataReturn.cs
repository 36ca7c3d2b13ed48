/*
 * Pairs a role id with a list of DB_MailData entries for protobuf-net serialization: field 1 holds
 * the id, and each list entry becomes one repeated field 2 record.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_MailDataReturn")]
	public class DB_MailDataReturn : global::ProtoBuf.IExtensible
	{
		public DB_MailDataReturn() {}

		private int _m_roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleId
		{
			get { return _m_roleId; }
			set { _m_roleId = value; }
		}
		/// <summary>
		/// The list is readonly and created up front, so it is never null. The deserializer adds
		/// entries into it, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DB_MailData> _m_mailData = new global::System.Collections.Generic.List<DB_MailData>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_mailData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DB_MailData> m_mailData
		{
			get { return _m_mailData; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
