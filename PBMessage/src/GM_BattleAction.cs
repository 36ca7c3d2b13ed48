/*
 * Wraps a list of GM_NetRoleAction entries as repeated tag 2 of a protobuf-net message; no member
 * uses tag 1, so a tag 1 field on the wire is kept in the extension object.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BattleAction")]
	public class GM_BattleAction : global::ProtoBuf.IExtensible
	{
		public GM_BattleAction() {}

		/// <summary>
		/// Never null, and each entry is written as its own length-prefixed sub-message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_NetRoleAction> _m_RoleInScene = new global::System.Collections.Generic.List<GM_NetRoleAction>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_RoleInScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_NetRoleAction> m_RoleInScene
		{
			get { return _m_RoleInScene; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
