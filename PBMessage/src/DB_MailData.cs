/*
 * Protobuf-net message for one mail: a required long m_mailgmid, the ints m_state, m_source and
 * m_time, and the strings m_name, m_subject and m_item at tags 1 to 7. The last four share their
 * types with DB_GlobalMail but sit at tags 4 to 7 instead of 1 to 4, so the two messages do not
 * read each other's bytes.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_MailData")]
	public class DB_MailData : global::ProtoBuf.IExtensible
	{
		public DB_MailData() {}

		private long _m_mailgmid;
		/// <summary>
		/// A 64-bit varint, so ids above the int range survive intact.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_mailgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long m_mailgmid
		{
			get { return _m_mailgmid; }
			set { _m_mailgmid = value; }
		}
		private int _m_state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		private int _m_source;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_source
		{
			get { return _m_source; }
			set { _m_source = value; }
		}
		private int _m_time;
		/// <summary>
		/// Tag 4 here, whereas DB_GlobalMail keeps m_time at tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}
		private string _m_name;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_name
		{
			get { return _m_name; }
			set { _m_name = value; }
		}
		private string _m_subject;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_subject
		{
			get { return _m_subject; }
			set { _m_subject = value; }
		}
		private string _m_item;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_item
		{
			get { return _m_item; }
			set { _m_item = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Fields this class does not know are kept here and written back on serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
