/*
 * A protobuf-net message with one required integer, m_Reserve, as field 1. It is encoded as a
 * plain varint, so a negative value takes ten bytes on the wire.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackageRequest")]
	public class GMPackageRequest : global::ProtoBuf.IExtensible
	{
		public GMPackageRequest() {}

		private int _m_Reserve;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Reserve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Reserve
		{
			get { return _m_Reserve; }
			set { _m_Reserve = value; }
		}
		/// <summary>
		/// Unknown fields read into this object are kept here and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
