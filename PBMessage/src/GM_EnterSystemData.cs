/*
 * Sends one required int systemid as protobuf message GM_EnterSystemData. Because the field is
 * required, a systemid of 0 is still encoded rather than left off the wire.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EnterSystemData")]
	public class GM_EnterSystemData : global::ProtoBuf.IExtensible
	{
		public GM_EnterSystemData() {}

		private int _systemid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int systemid
		{
			get { return _systemid; }
			set { _systemid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
