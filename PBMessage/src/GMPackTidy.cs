/*
 * A protobuf-net message with one required integer, m_PackID, as field 1. Because it is required,
 * it is written even when zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackTidy")]
	public class GMPackTidy : global::ProtoBuf.IExtensible
	{
		public GMPackTidy() {}

		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		/// <summary>
		/// Holds any fields this class does not declare, so they survive a read and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
