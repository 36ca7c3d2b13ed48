/*
 * Bundles a count, a list of GM_DynamicObject entries and an unsigned version as protobuf message
 * GM_DynObjects. Each entry is encoded as a nested length-delimited message.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DynObjects")]
	public class GM_DynObjects : global::ProtoBuf.IExtensible
	{
		public GM_DynObjects() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_DynamicObject> _object = new global::System.Collections.Generic.List<GM_DynamicObject>();
		[global::ProtoBuf.ProtoMember(2, Name=@"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_DynamicObject> @object
		{
			get { return _object; }
		}
		private uint _version;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint version
		{
			get { return _version; }
			set { _version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
