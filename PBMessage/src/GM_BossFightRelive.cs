/*
 * Protobuf-net message with one required int result and a nested ErrorType enum for its values.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BossFightRelive")]
	public class GM_BossFightRelive : global::ProtoBuf.IExtensible
	{
		public GM_BossFightRelive() {}

		/// <summary>
		/// Values of result.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// The members have no explicit numbers, so ReliveSuccess is 0, DiamondNotEnough 1 and
			/// CreditNotEnough 2. result stays an int, so callers compare it with a cast such as
			/// (int)ErrorType.GM_BossFightRelive_DiamondNotEnough.
			/// </summary>
			GM_BossFightRelive_ReliveSuccess,
			GM_BossFightRelive_DiamondNotEnough,
			GM_BossFightRelive_CreditNotEnough,
		}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
