/*
 * Replies as protobuf message GM_DiscompndReturnk with a required m_Result plus optional
 * m_RefinCount and m_GoldCount, all ints.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DiscompndReturnk")]
	public class GM_DiscompndReturnk : global::ProtoBuf.IExtensible
	{
		public GM_DiscompndReturnk() {}

		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Optional fields with DefaultValue 0 are skipped when they are zero. A reply that carries
		/// only m_Result decodes with both counts at 0.
		/// </summary>
		private int _m_RefinCount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_RefinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_RefinCount
		{
			get { return _m_RefinCount; }
			set { _m_RefinCount = value; }
		}
		private int _m_GoldCount = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_GoldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_GoldCount
		{
			get { return _m_GoldCount; }
			set { _m_GoldCount = value; }
		}
		/// <summary>
		/// Keeps fields this class does not declare, so relaying a decoded message writes them out
		/// again. GetExtensionObject creates the store only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
