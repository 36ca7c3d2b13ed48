/*
 * Protobuf message of three required values under tags 1 to 3: the unsigned day and prise, and a
 * signed int exchangeobjectid. All are written on every serialization, even when zero.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FashionPrise")]
	public class GM_FashionPrise : global::ProtoBuf.IExtensible
	{
		public GM_FashionPrise() {}

		/// <summary>
		/// Stored as a uint, so it cannot be negative. A value up to 127 takes one byte, and 128
		/// takes two.
		/// </summary>
		private uint _day;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint day
		{
			get { return _day; }
			set { _day = value; }
		}
		private uint _prise;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint prise
		{
			get { return _prise; }
			set { _prise = value; }
		}
		/// <summary>
		/// Unlike day and prise, this field is signed, so a negative id encodes as ten bytes.
		/// </summary>
		private int _exchangeobjectid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exchangeobjectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exchangeobjectid
		{
			get { return _exchangeobjectid; }
			set { _exchangeobjectid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
