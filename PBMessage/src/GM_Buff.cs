/*
 * Protobuf-net message describing one buff: a required buffId followed by optional timing, owner,
 * skill, position, direction and emitter fields. Every optional field has DefaultValue(0), so a
 * field left at 0 is not written, and a reader that misses it keeps 0. A real zero and an absent
 * value therefore look the same. Floats go as FixedSize, four bytes each, while the int, uint and
 * long fields go as varints.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Buff")]
	public class GM_Buff : global::ProtoBuf.IExtensible
	{
		public GM_Buff() {}

		private int _buffId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}
		private float _existTime = default(float);
		/// <summary>
		/// FixedSize gives wire type 5, so existTime's key byte is (2 &lt;&lt; 3) | 5 = 0x15,
		/// followed by four bytes of IEEE float whatever the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"existTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float existTime
		{
			get { return _existTime; }
			set { _existTime = value; }
		}
		private int _repeat_times = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"repeat_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int repeat_times
		{
			get { return _repeat_times; }
			set { _repeat_times = value; }
		}
		/// <summary>
		/// roleID and roleType are uint, so they hold no negative values; a reader sees 0 both when
		/// the sender set 0 and when it sent nothing.
		/// </summary>
		private uint _roleID = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private uint _roleType = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private uint _skillid = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private float _posX = default(float);
		/// <summary>
		/// Field numbers jump from 6 to 8 here; 7 is not declared, so a field 7 from a peer is kept
		/// in the extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private float _posZ = default(float);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"posZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
		/// <summary>
		/// vecX and vecZ follow posX and posZ as fields 10 and 11; only the X and Z parts are
		/// carried for both pairs.
		/// </summary>
		private float _vecX = default(float);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vecX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float vecX
		{
			get { return _vecX; }
			set { _vecX = value; }
		}
		private float _vecZ = default(float);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vecZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float vecZ
		{
			get { return _vecZ; }
			set { _vecZ = value; }
		}
		/// <summary>
		/// time is a long varint: a value such as 1000 takes two bytes, 0xE8 0x07, while a negative
		/// one takes ten.
		/// </summary>
		private long _time = default(long);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// The emitter pair, fields 13 and 14, is a second uint id and type alongside roleID and
		/// roleType, written only when non-zero.
		/// </summary>
		private uint _emitterRoleid = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"emitterRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint emitterRoleid
		{
			get { return _emitterRoleid; }
			set { _emitterRoleid = value; }
		}
		private uint _emitterRoleType = default(uint);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"emitterRoleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint emitterRoleType
		{
			get { return _emitterRoleType; }
			set { _emitterRoleType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
