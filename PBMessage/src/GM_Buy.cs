/*
 * Protobuf-net message with a required uint m_roleID and a repeated list of GM_SingleBuy entries.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Buy")]
	public class GM_Buy : global::ProtoBuf.IExtensible
	{
		public GM_Buy() {}

		private uint _m_roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint m_roleID
		{
			get { return _m_roleID; }
			set { _m_roleID = value; }
		}
		/// <summary>
		/// The list is made once and only exposed by a getter, so callers add to it rather than
		/// assign. Each entry is written as its own length-prefixed field-2 sub-message, and an
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_SingleBuy> _m_buy = new global::System.Collections.Generic.List<GM_SingleBuy>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_SingleBuy> m_buy
		{
			get { return _m_buy; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
