/*
 * Wraps a single required GM_SinglePlayer message under tag 1, written length-prefixed.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3V3PlayerJoin")]
	public class GM_3V3PlayerJoin : global::ProtoBuf.IExtensible
	{
		public GM_3V3PlayerJoin() {}

		private GM_SinglePlayer _GM_SinglePlayer;
		/// <summary>
		/// The property shares its type's name, so inside this class GM_SinglePlayer can refer to
		/// either one. The field stays null until it is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GM_SinglePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_SinglePlayer GM_SinglePlayer
		{
			get { return _GM_SinglePlayer; }
			set { _GM_SinglePlayer = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
