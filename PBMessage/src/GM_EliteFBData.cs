/*
 * Describes one entry as protobuf message GM_EliteFBData. It has required fbtypeid, isunlock and
 * kind, and optional recordtime, highest_recordtime, highest_record_rolename, todaylefttimes and
 * currentlevel. GM_EliteFBs carries a list of these as nested messages. Field numbers do not group
 * required and optional fields, so isunlock (field 6) and kind (field 8) are required among
 * optional neighbours.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EliteFBData")]
	public class GM_EliteFBData : global::ProtoBuf.IExtensible
	{
		public GM_EliteFBData() {}

		private int _fbtypeid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fbtypeid
		{
			get { return _fbtypeid; }
			set { _fbtypeid = value; }
		}
		/// <summary>
		/// Each optional int starts at 0 and declares DefaultValue 0, so protobuf-net omits it when
		/// it is 0. A reader sees the same 0 whether or not the field was sent.
		/// </summary>
		private int _recordtime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recordtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recordtime
		{
			get { return _recordtime; }
			set { _recordtime = value; }
		}
		private int _highest_recordtime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"highest_recordtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int highest_recordtime
		{
			get { return _highest_recordtime; }
			set { _highest_recordtime = value; }
		}
		/// <summary>
		/// Unlike the other string fields in these messages, this one starts as the same value
		/// given to DefaultValue rather than null. Leaving it unset therefore means nothing is
		/// written for field 4.
		/// </summary>
		private string _highest_record_rolename = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"highest_record_rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string highest_record_rolename
		{
			get { return _highest_record_rolename; }
			set { _highest_record_rolename = value; }
		}
		private int _todaylefttimes = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"todaylefttimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todaylefttimes
		{
			get { return _todaylefttimes; }
			set { _todaylefttimes = value; }
		}
		/// <summary>
		/// isunlock is an int rather than a bool and is required, so it accepts any value and is
		/// written even when 0.
		/// </summary>
		private int _isunlock;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"isunlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int isunlock
		{
			get { return _isunlock; }
			set { _isunlock = value; }
		}
		private int _currentlevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"currentlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentlevel
		{
			get { return _currentlevel; }
			set { _currentlevel = value; }
		}
		/// <summary>
		/// kind is required here and has no initializer, so a fresh instance sends 0 for it.
		/// </summary>
		private int _kind;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kind
		{
			get { return _kind; }
			set { _kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
