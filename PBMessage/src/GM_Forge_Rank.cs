namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_Rank")]
	public class GM_Forge_Rank : global::ProtoBuf.IExtensible
	{
		public GM_Forge_Rank() {}

		/// <summary>
		/// The size field is sent on its own; the class does not derive it from equipinfo.Count, so
		/// the two can differ.
		/// </summary>
		private int _size;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int size
		{
			get { return _size; }
			set { _size = value; }
		}
		/// <summary>
		/// The list is never null, and reading appends each element in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Forge_EquipInfo> _equipinfo = new global::System.Collections.Generic.List<GM_Forge_EquipInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"equipinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Forge_EquipInfo> equipinfo
		{
			get { return _equipinfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
