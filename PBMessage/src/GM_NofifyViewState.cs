namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer, and the client reads none of
	/// its fields, so it holds none; unknown fields are kept as extension data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NofifyViewState")]
	public class GM_NofifyViewState : global::ProtoBuf.IExtensible
	{
		public GM_NofifyViewState() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
