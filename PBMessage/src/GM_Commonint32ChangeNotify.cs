/*
 * Protobuf-net message pairing an int property code with an int value. It has the same shape as
 * the long and float variants, with the value sent as an int varint.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Commonint32ChangeNotify")]
	public class GM_Commonint32ChangeNotify : global::ProtoBuf.IExtensible
	{
		public GM_Commonint32ChangeNotify() {}

		private int _property;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int property
		{
			get { return _property; }
			set { _property = value; }
		}
		/// <summary>
		/// Values from 0 to 127 take one byte after key 0x10, while a negative value such as -1
		/// takes ten, since TwosComplement sign-extends it to 64 bits.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
