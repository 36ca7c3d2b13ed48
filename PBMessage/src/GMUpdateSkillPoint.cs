/*
 * Sends four required integer counters and one optional counter as a protobuf-net contract. The
 * four at tags 1 to 4 are always written; the optional one is written only when it is non-zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMUpdateSkillPoint")]
	public class GMUpdateSkillPoint : global::ProtoBuf.IExtensible
	{
		public GMUpdateSkillPoint() {}

		private int _remainsp;
		/// <summary>
		/// Nothing here checks a remaining value against its total. Each value is written on its
		/// own, so a remainsp larger than totalsp goes through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"remainsp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainsp
		{
			get { return _remainsp; }
			set { _remainsp = value; }
		}
		private int _totalsp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"totalsp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalsp
		{
			get { return _totalsp; }
			set { _totalsp = value; }
		}
		private int _remainqp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remainqp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainqp
		{
			get { return _remainqp; }
			set { _remainqp = value; }
		}
		private int _totalqp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalqp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalqp
		{
			get { return _totalqp; }
			set { _totalqp = value; }
		}
		private int _canupskillcount = default(int);
		/// <summary>
		/// Tag 11 leaves tags 5 to 10 unused. Any tag up to 15 still fits its key in one byte, here
		/// (11 &lt;&lt; 3) | 0 = 88. With DefaultValue 0, a zero count is omitted and reads back as
		/// 0 from the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"canupskillcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int canupskillcount
		{
			get { return _canupskillcount; }
			set { _canupskillcount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
