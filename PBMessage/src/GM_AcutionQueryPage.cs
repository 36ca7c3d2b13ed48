/*
 * A protobuf-net request naming a required page and an optional order, both varint-encoded ints.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AcutionQueryPage")]
	public class GM_AcutionQueryPage : global::ProtoBuf.IExtensible
	{
		public GM_AcutionQueryPage() {}

		private int _page;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int page
		{
			get { return _page; }
			set { _page = value; }
		}
		/// <summary>
		/// order is optional with a default of zero. protobuf-net omits it while it is zero, and a
		/// reader that finds no tag 2 keeps this initializer value, so an order of zero and a
		/// missing order read back the same.
		/// </summary>
		private int _order = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int order
		{
			get { return _order; }
			set { _order = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
