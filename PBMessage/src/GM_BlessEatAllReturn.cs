/*
 * Protobuf-net message holding an int result, a list of foodgrid ints and a nested GM_BlessData.
 * Fields 1 and 3 are required and always written, while field 2 is repeated and may be empty.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessEatAllReturn")]
	public class GM_BlessEatAllReturn : global::ProtoBuf.IExtensible
	{
		public GM_BlessEatAllReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The list is readonly and created up front, so foodgrid is never null. Reading appends
		/// each incoming field-2 value to it, and an empty list puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _foodgrid = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"foodgrid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> foodgrid
		{
			get { return _foodgrid; }
		}
		private GM_BlessData _dstblessdata;
		/// <summary>
		/// DataFormat.Default sends the nested GM_BlessData as a length-prefixed sub-message under
		/// field 3.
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
