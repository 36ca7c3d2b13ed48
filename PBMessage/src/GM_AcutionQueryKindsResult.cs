/*
 * A protobuf-net message with two required ints, pagesize and pagecount. The class derives neither
 * value from the other.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AcutionQueryKindsResult")]
	public class GM_AcutionQueryKindsResult : global::ProtoBuf.IExtensible
	{
		public GM_AcutionQueryKindsResult() {}

		private int _pagesize;
		/// <summary>
		/// Required tags are written even at zero, so a message with zero in either field still
		/// carries both tags and the reader always finds them present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pagesize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pagesize
		{
			get { return _pagesize; }
			set { _pagesize = value; }
		}
		private int _pagecount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pagecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pagecount
		{
			get { return _pagecount; }
			set { _pagecount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
