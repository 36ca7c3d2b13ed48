/*
 * Protobuf-net message for one global mail: a required int m_time at tag 1 and required strings
 * m_name, m_subject and m_item at tags 2 to 4.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_GlobalMail")]
	public class DB_GlobalMail : global::ProtoBuf.IExtensible
	{
		public DB_GlobalMail() {}

		private int _m_time;
		/// <summary>
		/// TwosComplement is a plain varint, so a negative m_time takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}
		private string _m_name;
		/// <summary>
		/// The Default format writes strings as length-prefixed UTF-8.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_name
		{
			get { return _m_name; }
			set { _m_name = value; }
		}
		private string _m_subject;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_subject
		{
			get { return _m_subject; }
			set { _m_subject = value; }
		}
		private string _m_item;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
