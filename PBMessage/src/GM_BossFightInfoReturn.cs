/*
 * Protobuf-net message bundling a list of GM_RankInfoSingle entries with several optional int
 * counters and one required result. The optional ints carry DefaultValue(0), so protobuf-net
 * leaves them off the wire when they are 0, and a reader that finds no field keeps 0. As a result,
 * a sent 0 and an absent field look the same to the receiver. result, at field 8, is required and
 * written every time.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BossFightInfoReturn")]
	public class GM_BossFightInfoReturn : global::ProtoBuf.IExtensible
	{
		public GM_BossFightInfoReturn() {}

		/// <summary>
		/// Optional with default 0: setting ranklevel to 0 writes nothing, while 5 writes the two
		/// bytes 0x08 0x05.
		/// </summary>
		private int _ranklevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		/// <summary>
		/// Each GM_RankInfoSingle goes as its own length-prefixed field-2 entry, in list order. The
		/// list is made up front, so it is never null, and an empty one writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_RankInfoSingle> _rankinfo = new global::System.Collections.Generic.List<GM_RankInfoSingle>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RankInfoSingle> rankinfo
		{
			get { return _rankinfo; }
		}
		private int _myselfrank = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myselfrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myselfrank
		{
			get { return _myselfrank; }
			set { _myselfrank = value; }
		}
		private int _myselfscore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"myselfscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myselfscore
		{
			get { return _myselfscore; }
			set { _myselfscore = value; }
		}
		/// <summary>
		/// count and rankcount are separate fields; nothing here keeps either in step with
		/// rankinfo.Count.
		/// </summary>
		private int _count = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private int _rankcount = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rankcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankcount
		{
			get { return _rankcount; }
			set { _rankcount = value; }
		}
		private int _lasttime = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lasttime
		{
			get { return _lasttime; }
			set { _lasttime = value; }
		}
		/// <summary>
		/// Unlike the fields above, result is required, so it is always written, even when it is 0.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
