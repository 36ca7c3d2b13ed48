/*
 * Wraps a single required int type_id as protobuf message GM_DynamicObjectTypeId. Because the
 * field is required, a zero type_id is still written, so the encoded message is never empty.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DynamicObjectTypeId")]
	public class GM_DynamicObjectTypeId : global::ProtoBuf.IExtensible
	{
		public GM_DynamicObjectTypeId() {}

		private int _type_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type_id
		{
			get { return _type_id; }
			set { _type_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
