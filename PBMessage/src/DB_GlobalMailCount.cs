/*
 * Protobuf-net message carrying one required int, m_globalcount, at tag 1 as a varint, with
 * unknown fields kept for round trips.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_GlobalMailCount")]
	public class DB_GlobalMailCount : global::ProtoBuf.IExtensible
	{
		public DB_GlobalMailCount() {}

		private int _m_globalcount;
		/// <summary>
		/// Required, so it is written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_globalcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_globalcount
		{
			get { return _m_globalcount; }
			set { _m_globalcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
