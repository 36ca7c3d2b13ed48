/*
 * Holds a reply as protobuf message GM_CompondResultk: a required int m_Result plus two optional
 * ints, m_equipid and m_count, all serialized by protobuf-net.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CompondResultk")]
	public class GM_CompondResultk : global::ProtoBuf.IExtensible
	{
		public GM_CompondResultk() {}

		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private int _m_equipid = default(int);
		/// <summary>
		/// This field is optional with DefaultValue 0, so protobuf-net omits it when it is 0. A
		/// zero and an absent value both read back as 0, and a receiver cannot tell them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_equipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_equipid
		{
			get { return _m_equipid; }
			set { _m_equipid = value; }
		}
		private int _m_count = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_count
		{
			get { return _m_count; }
			set { _m_count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
