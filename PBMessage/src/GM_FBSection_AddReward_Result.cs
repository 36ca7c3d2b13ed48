/*
 * Protobuf message returning two required ints, result under tag 1 and needStar under tag 2.
 * GM_FBSection_GetAddReward_Request carries needStar under tag 1 instead, so the two messages are
 * not interchangeable on the wire.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_AddReward_Result")]
	public class GM_FBSection_AddReward_Result : global::ProtoBuf.IExtensible
	{
		public GM_FBSection_AddReward_Result() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Written even when it is zero, because it is required.
		/// </summary>
		private int _needStar;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"needStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
