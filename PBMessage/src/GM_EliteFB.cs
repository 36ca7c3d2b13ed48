/*
 * Records roleid, fbtypeid, times and lastpasstime as required ints, plus optional recordtime,
 * todaytimes and kind, as protobuf message GM_EliteFB. The required fields are always encoded, and
 * the three optional ones are left off the wire whenever they are 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EliteFB")]
	public class GM_EliteFB : global::ProtoBuf.IExtensible
	{
		public GM_EliteFB() {}

		private int _roleid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _fbtypeid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fbtypeid
		{
			get { return _fbtypeid; }
			set { _fbtypeid = value; }
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		/// <summary>
		/// lastpasstime is a 32-bit signed int, and the class stores any value given without
		/// converting units or checking range.
		/// </summary>
		private int _lastpasstime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"lastpasstime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastpasstime
		{
			get { return _lastpasstime; }
			set { _lastpasstime = value; }
		}
		/// <summary>
		/// For each optional field, the private initializer and DefaultValue are both 0, and they
		/// must stay equal. protobuf-net skips a value that matches DefaultValue, and the reader
		/// then falls back to the initializer. For example, todaytimes = 0 is not sent and decodes
		/// as 0, while todaytimes = 3 is sent as field 6.
		/// </summary>
		private int _recordtime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recordtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recordtime
		{
			get { return _recordtime; }
			set { _recordtime = value; }
		}
		private int _todaytimes = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"todaytimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todaytimes
		{
			get { return _todaytimes; }
			set { _todaytimes = value; }
		}
		/// <summary>
		/// kind is optional here, but GM_EliteFBData declares its own kind as required, so the two
		/// messages encode a zero kind differently.
		/// </summary>
		private int _kind = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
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
