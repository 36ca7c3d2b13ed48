/*
 * Protobuf-net message holding one required int, m_roleId, at tag 1, written as a varint.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_MailDataRequest")]
	public class DB_MailDataRequest : global::ProtoBuf.IExtensible
	{
		public DB_MailDataRequest() {}

		private int _m_roleId;
		/// <summary>
		/// Always written, even when 0; a negative id would take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleId
		{
			get { return _m_roleId; }
			set { _m_roleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
