/*
 * Groups three required ints, seal, bind and indate, as protobuf message GM_DressBase.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DressBase")]
	public class GM_DressBase : global::ProtoBuf.IExtensible
	{
		public GM_DressBase() {}

		/// <summary>
		/// Required means protobuf-net writes the field even when it is 0, unlike the optional
		/// DefaultValue fields in other messages here. Every encoded GM_DressBase therefore carries
		/// all three tags.
		/// </summary>
		private int _seal;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int seal
		{
			get { return _seal; }
			set { _seal = value; }
		}
		private int _bind;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bind
		{
			get { return _bind; }
			set { _bind = value; }
		}
		private int _indate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"indate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int indate
		{
			get { return _indate; }
			set { _indate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
