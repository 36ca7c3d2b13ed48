/*
 * Protobuf-net message with a required int result whose failure codes are listed in the nested
 * ErrorType enum.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BossFightReturn")]
	public class GM_BossFightReturn : global::ProtoBuf.IExtensible
	{
		public GM_BossFightReturn() {}

		/// <summary>
		/// Values of result; 0 is success.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// The enum starts at 1 and the rest count on from it: BossNotInLevel is 2,
			/// BossNotInTime 3 and LevelError 4. No member equals 0, so a result of 0 has no enum
			/// name.
			/// </summary>
			GM_BossFightReturn_RoleBottleNotEnough = 1,
			GM_BossFightReturn_BossNotInLevel,
			GM_BossFightReturn_BossNotInTime,
			GM_BossFightReturn_LevelError,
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
