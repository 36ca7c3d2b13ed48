/*
 * Protobuf message of four required values under tags 1 to 4: a 64-bit equipgmid plus the ints
 * propetytype, level and haveexp. The Advance, Eat and Switch return messages each embed one as
 * their equipment field.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Equip_Enchant_Info")]
	public class GM_Equip_Enchant_Info : global::ProtoBuf.IExtensible
	{
		public GM_Equip_Enchant_Info() {}

		/// <summary>
		/// Written as a varint: an id below 128 takes one byte, while a negative id takes ten.
		/// </summary>
		private long _equipgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private int _propetytype;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"propetytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int propetytype
		{
			get { return _propetytype; }
			set { _propetytype = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Every field here is required, so a haveexp of zero is still written and costs two bytes,
		/// the tag and a zero varint.
		/// </summary>
		private int _haveexp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"haveexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int haveexp
		{
			get { return _haveexp; }
			set { _haveexp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
