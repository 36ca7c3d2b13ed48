/*
 * Carries a list of long m_Gmid values as protobuf message GM_DiscompndRequestk, with no other
 * fields.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DiscompndRequestk")]
	public class GM_DiscompndRequestk : global::ProtoBuf.IExtensible
	{
		public GM_DiscompndRequestk() {}

		/// <summary>
		/// An empty list is legal and encodes to zero bytes, so a message with no ids cannot be
		/// told apart from an empty message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _m_Gmid = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(1, Name=@"m_Gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> m_Gmid
		{
			get { return _m_Gmid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
