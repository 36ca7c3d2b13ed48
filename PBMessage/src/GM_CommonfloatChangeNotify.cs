/*
 * Protobuf-net message pairing an int property code with a float value.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CommonfloatChangeNotify")]
	public class GM_CommonfloatChangeNotify : global::ProtoBuf.IExtensible
	{
		public GM_CommonfloatChangeNotify() {}

		private int _property;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int property
		{
			get { return _property; }
			set { _property = value; }
		}
		/// <summary>
		/// FixedSize sends the float as four raw bytes after key 0x15, so 0, 1.5 and any other
		/// float all cost the same five bytes.
		/// </summary>
		private float _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float value
		{
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
