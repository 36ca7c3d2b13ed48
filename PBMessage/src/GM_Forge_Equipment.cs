namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_Equipment")]
	public class GM_Forge_Equipment : global::ProtoBuf.IExtensible
	{
		public GM_Forge_Equipment() {}

		/// <summary>
		/// Tags are fixed on the wire, so renumbering a field here breaks every message that nests
		/// this type; a new field under a fresh tag is kept by older readers in their extension
		/// object instead.
		/// </summary>
		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private int _typeid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"typeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeid
		{
			get { return _typeid; }
			set { _typeid = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _wishvalue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"wishvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wishvalue
		{
			get { return _wishvalue; }
			set { _wishvalue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
