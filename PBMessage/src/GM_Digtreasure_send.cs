/*
 * Sends a list of long m_position values and a required m_type as protobuf message
 * GM_Digtreasure_send.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Digtreasure_send")]
	public class GM_Digtreasure_send : global::ProtoBuf.IExtensible
	{
		public GM_Digtreasure_send() {}

		/// <summary>
		/// The property has only a getter and is never null, so add positions to this list rather
		/// than assigning it. Each long is written as its own unpacked field-1 entry in list order,
		/// and decoding appends them in that same order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _m_position = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(1, Name=@"m_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> m_position
		{
			get { return _m_position; }
		}
		private int _m_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_type
		{
			get { return _m_type; }
			set { _m_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
