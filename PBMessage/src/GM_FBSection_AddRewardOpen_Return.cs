/*
 * Protobuf message pairing a required int allStar with a repeated list of GM_StarReward messages
 * under tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBSection_AddRewardOpen_Return")]
	public class GM_FBSection_AddRewardOpen_Return : global::ProtoBuf.IExtensible
	{
		public GM_FBSection_AddRewardOpen_Return() {}

		private int _allStar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int allStar
		{
			get { return _allStar; }
			set { _allStar = value; }
		}
		/// <summary>
		/// The list has no setter, so callers add entries and deserialization appends one element
		/// per tag 2 entry. An empty list writes nothing, so a reader then sees zero rewards.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_StarReward> _rewards = new global::System.Collections.Generic.List<GM_StarReward>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_StarReward> rewards
		{
			get { return _rewards; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
