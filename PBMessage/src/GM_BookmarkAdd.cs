/*
 * Protobuf-net message carrying one required int, pagenum.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BookmarkAdd")]
	public class GM_BookmarkAdd : global::ProtoBuf.IExtensible
	{
		public GM_BookmarkAdd() {}

		private int _pagenum;
		/// <summary>
		/// pagenum uses field number 2, not 1, so any peer encoding it must use tag 2; its key byte
		/// is (2 &lt;&lt; 3) | 0 = 0x10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pagenum
		{
			get { return _pagenum; }
			set { _pagenum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
