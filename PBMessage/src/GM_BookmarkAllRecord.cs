/*
 * Protobuf-net message giving a required record_count and a repeated list of pagenum ints.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BookmarkAllRecord")]
	public class GM_BookmarkAllRecord : global::ProtoBuf.IExtensible
	{
		public GM_BookmarkAllRecord() {}

		/// <summary>
		/// record_count is a separate field, and nothing here ties it to pagenum.Count, so the two
		/// can differ on the wire.
		/// </summary>
		private int _record_count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int record_count
		{
			get { return _record_count; }
			set { _record_count = value; }
		}
		/// <summary>
		/// The list is created once and never replaced, so pagenum is never null. Each value
		/// travels as its own field-2 entry, and reading appends to the existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _pagenum = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> pagenum
		{
			get { return _pagenum; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
