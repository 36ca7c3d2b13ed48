/*
 * Carries one required unsigned role id under tag 1.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3V3PlayerLeave")]
	public class GM_3V3PlayerLeave : global::ProtoBuf.IExtensible
	{
		public GM_3V3PlayerLeave() {}

		private uint _roleID;
		/// <summary>
		/// As a uint, the varint needs at most five bytes. For example, 1 takes one byte and
		/// uint.MaxValue takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
