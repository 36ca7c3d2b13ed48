/*
 * Request message with three required int fields, gemmeid, gemmenum and extrause, on tags 1 to 3,
 * each written on every serialization even when 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GemmeCompose_Request")]
	public class GM_GemmeCompose_Request : global::ProtoBuf.IExtensible
	{
		public GM_GemmeCompose_Request() {}

		private int _gemmeid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gemmeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gemmeid
		{
			get { return _gemmeid; }
			set { _gemmeid = value; }
		}
		private int _gemmenum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gemmenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gemmenum
		{
			get { return _gemmenum; }
			set { _gemmenum = value; }
		}
		private int _extrause;
		/// <summary>
		/// TwosComplement encodes 1 as a single byte but -1 as ten, so a negative extrause is
		/// accepted but costly on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"extrause", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extrause
		{
			get { return _extrause; }
			set { _extrause = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
