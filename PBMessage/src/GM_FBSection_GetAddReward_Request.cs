/*
 * Protobuf message holding a single required int, needStar, under tag 1;
 * GM_FBSection_AddReward_Result uses the same property name at tag 2. The value is written on
 * every serialization, even when it is zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_GetAddReward_Request")]
	public class GM_FBSection_GetAddReward_Request : global::ProtoBuf.IExtensible
	{
		public GM_FBSection_GetAddReward_Request() {}

		private int _needStar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"needStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needStar
		{
			get { return _needStar; }
			set { _needStar = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
