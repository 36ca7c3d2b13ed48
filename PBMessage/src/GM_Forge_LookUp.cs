namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_LookUp")]
	public class GM_Forge_LookUp : global::ProtoBuf.IExtensible
	{
		public GM_Forge_LookUp() {}

		private int _peerroleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"peerroleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int peerroleid
		{
			get { return _peerroleid; }
			set { _peerroleid = value; }
		}
		/// <summary>
		/// The tag numbers differ from GM_Forge, where equipgmid is tag 1, so the two messages
		/// cannot be swapped on the wire even though both carry this field.
		/// </summary>
		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
