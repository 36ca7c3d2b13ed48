/*
 * A two-field protobuf-net message that pairs m_fbid with m_BigWav; both are required ints and are
 * written on every serialization.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ActiveBigWav")]
	public class GM_ActiveBigWav : global::ProtoBuf.IExtensible
	{
		public GM_ActiveBigWav() {}

		private int _m_fbid;
		/// <summary>
		/// Fields are matched on the wire by tag number, not by property order or name. Changing 1
		/// or 2 here breaks reading messages from peers that still use the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_fbid
		{
			get { return _m_fbid; }
			set { _m_fbid = value; }
		}
		private int _m_BigWav;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_BigWav", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_BigWav
		{
			get { return _m_BigWav; }
			set { _m_BigWav = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
