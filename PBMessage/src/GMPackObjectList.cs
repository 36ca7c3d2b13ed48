namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackObjectList")]
	public class GMPackObjectList : global::ProtoBuf.IExtensible
	{
		public GMPackObjectList() {}

		/// <summary>
		/// The list is readonly and created with the object, so callers add to it rather than
		/// replace it. Each entry is written as its own length-delimited record, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GMUserPackage> _m_Packages = new global::System.Collections.Generic.List<GMUserPackage>();
		[global::ProtoBuf.ProtoMember(1, Name=@"m_Packages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GMUserPackage> m_Packages
		{
			get { return _m_Packages; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
