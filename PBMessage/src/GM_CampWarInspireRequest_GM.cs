/*
 * Protobuf-net message with one required int, m_Kind, under field 1.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CampWarInspireRequest_GM")]
	public class GM_CampWarInspireRequest_GM : global::ProtoBuf.IExtensible
	{
		public GM_CampWarInspireRequest_GM() {}

		private int _m_Kind;
		/// <summary>
		/// m_Kind is always written, so a kind of 0 still reaches the receiver as the two bytes
		/// 0x08 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Kind
		{
			get { return _m_Kind; }
			set { _m_Kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
