namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// Nothing else gives the number: items, the offers behind CDebrisExchlist, is field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gm_DebrisExchList")]
	public class Gm_DebrisExchList : global::ProtoBuf.IExtensible
	{
		public Gm_DebrisExchList() {}

		private readonly global::System.Collections.Generic.List<GM_DebrisExchItem> _items = new global::System.Collections.Generic.List<GM_DebrisExchItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_DebrisExchItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
