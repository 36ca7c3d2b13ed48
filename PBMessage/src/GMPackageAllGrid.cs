namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPackageAllGrid")]
	public class GMPackageAllGrid : global::ProtoBuf.IExtensible
	{
		public GMPackageAllGrid() {}

		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		/// <summary>
		/// The list is created with the object and has no setter, so a reader appends into it. Each
		/// GMObject is written as a length-delimited record under field 2, and an empty list adds
		/// no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GMObject> _m_Grids = new global::System.Collections.Generic.List<GMObject>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_Grids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GMObject> m_Grids
		{
			get { return _m_Grids; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
