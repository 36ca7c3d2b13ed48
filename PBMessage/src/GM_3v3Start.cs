/*
 * Carries one required unsigned room id under tag 1, so a room id of 0 is still sent.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3v3Start")]
	public class GM_3v3Start : global::ProtoBuf.IExtensible
	{
		public GM_3v3Start() {}

		private uint _roomid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roomid
		{
			get { return _roomid; }
			set { _roomid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the stored extension object, creating it only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
