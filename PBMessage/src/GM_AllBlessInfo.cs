/*
 * A protobuf-net message with a required int count and a repeated list of GM_BlessData
 * sub-messages under tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllBlessInfo")]
	public class GM_AllBlessInfo : global::ProtoBuf.IExtensible
	{
		public GM_AllBlessInfo() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// The readonly list is never null and is filled in place on read. count is not derived
		/// from it, so the two can differ unless the sender keeps them in step.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_BlessData> _blesses = new global::System.Collections.Generic.List<GM_BlessData>();
		[global::ProtoBuf.ProtoMember(2, Name=@"blesses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_BlessData> blesses
		{
			get { return _blesses; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
