/*
 * Carries one required string, noticestr, at tag 1 of a protobuf-net message, written as
 * length-prefixed UTF-8; the field is null until set, as it has no initializer.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BagFullNotify")]
	public class GM_BagFullNotify : global::ProtoBuf.IExtensible
	{
		public GM_BagFullNotify() {}

		private string _noticestr;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"noticestr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string noticestr
		{
			get { return _noticestr; }
			set { _noticestr = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
