/*
 * Returns an int result together with an account id, name and password. All four are required, so
 * each is written even when it is zero or empty.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AccountCreateReturn")]
	public class GM_AccountCreateReturn : global::ProtoBuf.IExtensible
	{
		public GM_AccountCreateReturn() {}

		private int _m_Result;
		/// <summary>
		/// A signed varint under tag 1. A negative code costs ten bytes, while a small non-negative
		/// code takes a single byte.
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
		private string _m_AccountName;
		/// <summary>
		/// The string fields have no initializer, so they remain null on an instance until they are
		/// set or read from the stream.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_AccountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_AccountName
		{
			get { return _m_AccountName; }
			set { _m_AccountName = value; }
		}
		private string _m_Password;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_Password
		{
			get { return _m_Password; }
			set { _m_Password = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
