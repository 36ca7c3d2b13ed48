/*
 * Protobuf message wrapping one required int, desealtime, under tag 1, and GM_ExDressableData
 * embeds it as its tag 8 field. Because it is required, the value is written even when it is zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExDesealTime")]
	public class GM_ExDesealTime : global::ProtoBuf.IExtensible
	{
		public GM_ExDesealTime() {}

		private int _desealtime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"desealtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int desealtime
		{
			get { return _desealtime; }
			set { _desealtime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
