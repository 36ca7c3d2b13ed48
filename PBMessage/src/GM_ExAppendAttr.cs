namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExAppendAttr")]
	public class GM_ExAppendAttr : global::ProtoBuf.IExtensible
	{
		public GM_ExAppendAttr() {}

		private readonly global::System.Collections.Generic.List<GM_ExAppendAttrItem> _attritem = new global::System.Collections.Generic.List<GM_ExAppendAttrItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attritem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_ExAppendAttrItem> attritem
		{
			get { return _attritem; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
