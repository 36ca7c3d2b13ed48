/*
 * Reports an int result, the only required field, at tag 3, where it is always written. Three
 * optional uint fields, FBID, FBServerID and hardlevel, are left out by protobuf-net when they are
 * 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BattleFBServerInfo")]
	public class GM_BattleFBServerInfo : global::ProtoBuf.IExtensible
	{
		public GM_BattleFBServerInfo() {}

		/// <summary>
		/// An unsigned varint, so any uint fits in at most five bytes. The default is 0, so a 0 is
		/// not sent and an absent field reads back as 0.
		/// </summary>
		private uint _FBID = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FBID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint FBID
		{
			get { return _FBID; }
			set { _FBID = value; }
		}
		private uint _FBServerID = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FBServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint FBServerID
		{
			get { return _FBServerID; }
			set { _FBServerID = value; }
		}
		private int _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Declared uint here, while GM_BattlePVE_Request holds hardlevel as a signed int.
		/// </summary>
		private uint _hardlevel = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hardlevel
		{
			get { return _hardlevel; }
			set { _hardlevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
