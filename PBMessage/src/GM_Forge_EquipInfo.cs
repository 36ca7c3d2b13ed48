namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Forge_EquipInfo")]
	public class GM_Forge_EquipInfo : global::ProtoBuf.IExtensible
	{
		public GM_Forge_EquipInfo() {}

		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Here equipid is a 32-bit int, unlike the 64-bit equipgmid carried by GM_Forge_Equipment.
		/// </summary>
		private int _equipid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equipid
		{
			get { return _equipid; }
			set { _equipid = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _roleid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		/// <summary>
		/// The rolename field starts null, unlike the optional GM_Friend.name, which starts as an
		/// empty string; it is written as a length-prefixed UTF-8 string.
		/// </summary>
		private string _rolename;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rolename
		{
			get { return _rolename; }
			set { _rolename = value; }
		}
		private int _vip;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int vip
		{
			get { return _vip; }
			set { _vip = value; }
		}
		private int _profession;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
