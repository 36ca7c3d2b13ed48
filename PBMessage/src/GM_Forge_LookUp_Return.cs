namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_LookUp_Return")]
	public class GM_Forge_LookUp_Return : global::ProtoBuf.IExtensible
	{
		public GM_Forge_LookUp_Return() {}

		/// <summary>
		/// The equip reference is null until it is set or read; on reading, the nested bytes become
		/// a new GM_Forge_Equipment instance held by this message.
		/// </summary>
		private GM_Forge_Equipment _equip;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_Forge_Equipment equip
		{
			get { return _equip; }
			set { _equip = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
