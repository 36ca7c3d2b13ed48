/*
 * Protobuf-net message returning a required int m_Result and a required int m_Inspire, both always
 * written.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarInspireReturn_GM")]
	public class GM_CampWarInspireReturn_GM : global::ProtoBuf.IExtensible
	{
		public GM_CampWarInspireReturn_GM() {}

		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private int _m_Inspire;
		/// <summary>
		/// m_Inspire is field 2 here but field 7 in GM_CampWarBaseData_GM, so the two messages
		/// encode it with different key bytes even for the same value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Inspire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Inspire
		{
			get { return _m_Inspire; }
			set { _m_Inspire = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
