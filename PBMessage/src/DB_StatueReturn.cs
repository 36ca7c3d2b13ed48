namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_StatueReturn")]
	public class DB_StatueReturn : global::ProtoBuf.IExtensible
	{
		public DB_StatueReturn() {}

		private int _m_roleid;
		/// <summary>
		/// All three fields are required, so each is written even when it is 0. Under
		/// TwosComplement a negative value takes ten bytes on the wire, while values from 0 to 127
		/// take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		private int _m_time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}
		private int _m_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_id
		{
			get { return _m_id; }
			set { _m_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
