/*
 * Returns one required int code as protobuf message GM_Digtreasure_send_return. The class only
 * stores and serializes the code and gives no meaning to any value.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Digtreasure_send_return")]
	public class GM_Digtreasure_send_return : global::ProtoBuf.IExtensible
	{
		public GM_Digtreasure_send_return() {}

		private int _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int code
		{
			get { return _code; }
			set { _code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
