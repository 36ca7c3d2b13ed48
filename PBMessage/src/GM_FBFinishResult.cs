/*
 * Protobuf message of five unsigned 32-bit values: a required fbid and four optional ones, time,
 * beattackrank, comborank and hurtrank. Unsigned ints are varint-encoded without sign handling, so
 * the largest value, 4294967295, takes five bytes.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FBFinishResult")]
	public class GM_FBFinishResult : global::ProtoBuf.IExtensible
	{
		public GM_FBFinishResult() {}

		/// <summary>
		/// Required, so an fbid of 0 is still written as the tag plus one zero byte.
		/// </summary>
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		/// <summary>
		/// The optional fields default to 0. A zero is omitted when writing and a missing tag reads
		/// back as 0, so a rank of 0 and a rank that was never sent look the same.
		/// </summary>
		private uint _time = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// Follows the same omit-at-zero rule as time.
		/// </summary>
		private uint _beattackrank = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"beattackrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint beattackrank
		{
			get { return _beattackrank; }
			set { _beattackrank = value; }
		}
		private uint _comborank = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"comborank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint comborank
		{
			get { return _comborank; }
			set { _comborank = value; }
		}
		private uint _hurtrank = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hurtrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hurtrank
		{
			get { return _hurtrank; }
			set { _hurtrank = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
