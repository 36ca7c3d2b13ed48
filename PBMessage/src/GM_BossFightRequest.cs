/*
 * Protobuf-net message with one required int, level, under field 1.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BossFightRequest")]
	public class GM_BossFightRequest : global::ProtoBuf.IExtensible
	{
		public GM_BossFightRequest() {}

		private int _level;
		/// <summary>
		/// level is written every time, even at 0; a level of 3 encodes as 0x08 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
