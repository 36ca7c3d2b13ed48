namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangRoleOperate")]
	public class GM_GangRoleOperate : global::ProtoBuf.IExtensible
	{
		public GM_GangRoleOperate() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _operId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"operId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operId
		{
			get { return _operId; }
			set { _operId = value; }
		}
		private int _job = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int job
		{
			get { return _job; }
			set { _job = value; }
		}
		/// <summary>
		/// The isAgree field is an int rather than a bool, so values other than 0 and 1 pass
		/// through unchanged.
		/// </summary>
		private int _isAgree = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isAgree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isAgree
		{
			get { return _isAgree; }
			set { _isAgree = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
