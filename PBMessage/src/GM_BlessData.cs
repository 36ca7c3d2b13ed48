/*
 * Describes one entry as six required numeric fields at tags 1 to 6 of a protobuf-net message: a
 * long gmid followed by five ints, all always written even when 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessData")]
	public class GM_BlessData : global::ProtoBuf.IExtensible
	{
		public GM_BlessData() {}

		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _blesstype;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"blesstype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blesstype
		{
			get { return _blesstype; }
			set { _blesstype = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// An int, not a bool, on the wire, and protobuf-net stores whatever int was set, so any
		/// value, not just 0 or 1, survives a round trip.
		/// </summary>
		private int _islock;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"islock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int islock
		{
			get { return _islock; }
			set { _islock = value; }
		}
		/// <summary>
		/// Stored separately from exp at tag 6; the message derives neither field from the other,
		/// so each is sent as it was set.
		/// </summary>
		private int _totalexp;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"totalexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalexp
		{
			get { return _totalexp; }
			set { _totalexp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
