/*
 * Protobuf message carrying two required signed ints, roleId and fbId, under tags 1 and 2, both
 * always written. GM_FbBloodResult carries m_result and an optional residueCount.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FbBlood")]
	public class GM_FbBlood : global::ProtoBuf.IExtensible
	{
		public GM_FbBlood() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// A signed int here, whereas GM_FBFinishResult holds fbid as a uint.
		/// </summary>
		private int _fbId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fbId
		{
			get { return _fbId; }
			set { _fbId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
