/*
 * Protobuf message whose only content is a repeated list of GM_FightDataChangeItem under tag 1, so
 * an empty list serializes to zero bytes.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FightDataChangeNotify")]
	public class GM_FightDataChangeNotify : global::ProtoBuf.IExtensible
	{
		public GM_FightDataChangeNotify() {}

		/// <summary>
		/// Read-only: callers Add entries and deserializing appends, so reusing an instance keeps
		/// its earlier items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_FightDataChangeItem> _changeitems = new global::System.Collections.Generic.List<GM_FightDataChangeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"changeitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_FightDataChangeItem> changeitems
		{
			get { return _changeitems; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
