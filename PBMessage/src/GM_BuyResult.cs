/*
 * Protobuf-net message whose single field is a repeated list of GM_SingleResult entries under
 * field 1.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BuyResult")]
	public class GM_BuyResult : global::ProtoBuf.IExtensible
	{
		public GM_BuyResult() {}

		/// <summary>
		/// Nothing here is required, so a message with an empty list serializes to zero bytes and
		/// reads back with an empty, non-null list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_SingleResult> _result = new global::System.Collections.Generic.List<GM_SingleResult>();
		[global::ProtoBuf.ProtoMember(1, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_SingleResult> result
		{
			get { return _result; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
