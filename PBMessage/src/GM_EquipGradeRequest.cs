/*
 * Holds one required int roleid as protobuf message GM_EquipGradeRequest. The value is written
 * even when 0, and unknown fields are kept through the extension object.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipGradeRequest")]
	public class GM_EquipGradeRequest : global::ProtoBuf.IExtensible
	{
		public GM_EquipGradeRequest() {}

		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
