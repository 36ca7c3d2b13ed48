/*
 * Defines a protobuf-net message that carries a result code, an account id, a string and three
 * optional ints. A serializer reads and writes it through the attributes; no code here does that
 * work. Fields 1 to 3 are required and always written. Fields 4 to 6 are optional and left off the
 * wire while they hold zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AccountReturn")]
	public class GM_AccountReturn : global::ProtoBuf.IExtensible
	{
		public GM_AccountReturn() {}

		private int _m_Result;
		/// <summary>
		/// IsRequired makes protobuf-net write this tag even when the value is zero. Ints use
		/// varint encoding, so a negative value costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private int _m_AccountID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_AccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_AccountID
		{
			get { return _m_AccountID; }
			set { _m_AccountID = value; }
		}
		private string _m_RandStr;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_RandStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_RandStr
		{
			get { return _m_RandStr; }
			set { _m_RandStr = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue must agree on zero. protobuf-net skips writing the
		/// field while it equals zero, and a reader that finds no tag 4 keeps this initial zero, so
		/// a zero and an absent field read back the same.
		/// </summary>
		private int _m_lastloginServerID = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_lastloginServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_lastloginServerID
		{
			get { return _m_lastloginServerID; }
			set { _m_lastloginServerID = value; }
		}
		private int _m_lastloginServerID2 = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_lastloginServerID2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_lastloginServerID2
		{
			get { return _m_lastloginServerID2; }
			set { _m_lastloginServerID2 = value; }
		}
		private int _m_lastloginServerState = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_lastloginServerState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_lastloginServerState
		{
			get { return _m_lastloginServerState; }
			set { _m_lastloginServerState = value; }
		}
		/// <summary>
		/// Holds fields with tag numbers this class does not know, so a message read and then
		/// written again keeps them. GetExtensionObject with createIfMissing false can return null
		/// when nothing was stored.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
