/*
 * Protobuf-net message with one required int, roleId, under field 1.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BookmarkRequest")]
	public class GM_BookmarkRequest : global::ProtoBuf.IExtensible
	{
		public GM_BookmarkRequest() {}

		private int _roleId;
		/// <summary>
		/// Required means roleId is written even when it is 0, so the receiver always sees the
		/// field; its key byte is 0x08.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
