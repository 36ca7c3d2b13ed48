/*
 * Carries a single m_ChipId as protobuf field 1 of message GM_CompndRequestk. Peers match fields
 * by contract name and field number, not by class or property names, so changing the number breaks
 * existing peers.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CompndRequestk")]
	public class GM_CompndRequestk : global::ProtoBuf.IExtensible
	{
		public GM_CompndRequestk() {}

		private int _m_ChipId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_ChipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ChipId
		{
			get { return _m_ChipId; }
			set { _m_ChipId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
