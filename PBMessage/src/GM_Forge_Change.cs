namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_Change")]
	public class GM_Forge_Change : global::ProtoBuf.IExtensible
	{
		public GM_Forge_Change() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// The equip reference starts null; reading a message fills it with a new
		/// GM_Forge_Equipment built from the length-prefixed bytes under tag 2.
		/// </summary>
		private GM_Forge_Equipment _equip;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
