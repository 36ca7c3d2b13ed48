/*
 * Protobuf-net message with a required int result and a required nested GM_BlessData, both always
 * written.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessEatReturn")]
	public class GM_BlessEatReturn : global::ProtoBuf.IExtensible
	{
		public GM_BlessEatReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private GM_BlessData _dstblessdata;
		/// <summary>
		/// The bless data keeps field number 3 and no field 2 is declared, so a field 2 from a peer
		/// is kept in the extension object instead of a property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dstblessdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_BlessData dstblessdata
		{
			get { return _dstblessdata; }
			set { _dstblessdata = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
