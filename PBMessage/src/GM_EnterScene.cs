/*
 * Carries a list of GM_RoleEntryInfo records as protobuf message GM_EnterScene, each encoded as
 * its own nested field-1 message.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EnterScene")]
	public class GM_EnterScene : global::ProtoBuf.IExtensible
	{
		public GM_EnterScene() {}

		/// <summary>
		/// The list is created with the instance and has no setter, so it is never null; callers
		/// add entries to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_RoleEntryInfo> _entryInfo = new global::System.Collections.Generic.List<GM_RoleEntryInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"entryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RoleEntryInfo> entryInfo
		{
			get { return _entryInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
