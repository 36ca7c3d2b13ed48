namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangInfo")]
	public class GM_GangInfo : global::ProtoBuf.IExtensible
	{
		public GM_GangInfo() {}

		/// <summary>
		/// The gmid field is a 64-bit varint, like the entries of GM_GangQuickJoin.gangGmid.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _rank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// The name and leaderName fields start null, unlike GM_Friend.name; reading a message
		/// assigns them from the length-prefixed UTF-8 strings at tags 3 and 4.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _leaderName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"leaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string leaderName
		{
			get { return _leaderName; }
			set { _leaderName = value; }
		}
		private int _lv;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		/// <summary>
		/// The memberNum and maxMember fields are separate, and nothing in this class keeps
		/// memberNum at or below maxMember.
		/// </summary>
		private int _memberNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"memberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int memberNum
		{
			get { return _memberNum; }
			set { _memberNum = value; }
		}
		private int _maxMember;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"maxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxMember
		{
			get { return _maxMember; }
			set { _maxMember = value; }
		}
		private int _badgeId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"badgeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int badgeId
		{
			get { return _badgeId; }
			set { _badgeId = value; }
		}
		/// <summary>
		/// Because isApply is optional with a DefaultValue of 0, a sender that never sets it adds
		/// no bytes for it.
		/// </summary>
		private int _isApply = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isApply", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isApply
		{
			get { return _isApply; }
			set { _isApply = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
