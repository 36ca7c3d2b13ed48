namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge")]
	public class GM_Forge : global::ProtoBuf.IExtensible
	{
		public GM_Forge() {}

		/// <summary>
		/// A long keeps the full 64-bit range of equipgmid, matching the equipgmid fields in
		/// GM_Forge_Equipment and GM_Forge_LookUp.
		/// </summary>
		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _typeid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"typeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeid
		{
			get { return _typeid; }
			set { _typeid = value; }
		}
		/// <summary>
		/// Fields read from the peer that this class does not declare are kept in this object and
		/// written back out when the message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
