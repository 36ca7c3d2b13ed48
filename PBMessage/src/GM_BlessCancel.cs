/*
 * Holds one required int, pos, at tag 1 of a protobuf-net message; a negative pos would be written
 * as a ten-byte varint, since TwosComplement does not zigzag-encode.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessCancel")]
	public class GM_BlessCancel : global::ProtoBuf.IExtensible
	{
		public GM_BlessCancel() {}

		private int _pos;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
