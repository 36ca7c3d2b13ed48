/*
 * Protobuf message wrapping one required int, type, under tag 1, written even when it is zero.
 * GM_ExDressableData holds it as its tag 7 field, named safecrafe.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExSagecraftInfo")]
	public class GM_ExSagecraftInfo : global::ProtoBuf.IExtensible
	{
		public GM_ExSagecraftInfo() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
