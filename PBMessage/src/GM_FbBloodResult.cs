/*
 * Protobuf message returning a required int m_result and an optional int residueCount.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FbBloodResult")]
	public class GM_FbBloodResult : global::ProtoBuf.IExtensible
	{
		public GM_FbBloodResult() {}

		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		/// <summary>
		/// Defaults to 0. A residueCount of 0 is omitted when writing and an absent tag 2 reads
		/// back as 0, so a reader cannot tell zero from unsent. A value of 3, for example, writes
		/// two bytes.
		/// </summary>
		private int _residueCount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"residueCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int residueCount
		{
			get { return _residueCount; }
			set { _residueCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
