/*
 * Carries the same gmid and count fields as GMStoreObject, plus a leading int result. Because
 * result takes tag 1, gmid and count sit at tags 2 and 3, so bytes written for one type do not
 * read back as the other.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMStoreObjectResult")]
	public class GMStoreObjectResult : global::ProtoBuf.IExtensible
	{
		public GMStoreObjectResult() {}

		private int _result;
		/// <summary>
		/// Required, so a zero result is still written rather than left to the reader's default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private long _gmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
