/*
 * Pairs a required unsigned crcKey with a repeated list of int messageid values, serialized as
 * protobuf message GM_Crckey.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Crckey")]
	public class GM_Crckey : global::ProtoBuf.IExtensible
	{
		public GM_Crckey() {}

		private uint _crcKey;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"crcKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint crcKey
		{
			get { return _crcKey; }
			set { _crcKey = value; }
		}
		/// <summary>
		/// The list is read-only and created up front, so it is never null. protobuf-net adds each
		/// decoded element to this list. Because the member is not packed, each element is written
		/// with its own tag, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _messageid = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"messageid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> messageid
		{
			get { return _messageid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
