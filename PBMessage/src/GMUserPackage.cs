/*
 * Carries a pack id, a count and a repeated list of GMObject messages. Each list element is
 * written as its own length-prefixed entry under tag 3.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMUserPackage")]
	public class GMUserPackage : global::ProtoBuf.IExtensible
	{
		public GMUserPackage() {}

		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		private int _m_Count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		/// <summary>
		/// Readonly and getter-only, so deserialisation appends into this existing list. Reading
		/// into an instance that already holds items adds to them rather than replacing them.
		/// Nothing here ties the list's length to m_Count.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GMObject> _m_Object = new global::System.Collections.Generic.List<GMObject>();
		[global::ProtoBuf.ProtoMember(3, Name=@"m_Object", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GMObject> m_Object
		{
			get { return _m_Object; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
