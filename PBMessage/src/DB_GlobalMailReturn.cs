/*
 * Protobuf-net message with a required int m_count at tag 1 and a repeated list of DB_GlobalMail
 * at tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_GlobalMailReturn")]
	public class DB_GlobalMailReturn : global::ProtoBuf.IExtensible
	{
		public DB_GlobalMailReturn() {}

		private int _m_count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_count
		{
			get { return _m_count; }
			set { _m_count = value; }
		}
		/// <summary>
		/// Created empty and get-only, so deserializing adds to this list, and an empty list writes
		/// nothing. Nothing here keeps m_count equal to the list's Count.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DB_GlobalMail> _m_maildatas = new global::System.Collections.Generic.List<DB_GlobalMail>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_maildatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DB_GlobalMail> m_maildatas
		{
			get { return _m_maildatas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
