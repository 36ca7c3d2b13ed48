/*
 * Holds blesstype and debrisnum as two required int fields of protobuf message GM_DebrisExchItem.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DebrisExchItem")]
	public class GM_DebrisExchItem : global::ProtoBuf.IExtensible
	{
		public GM_DebrisExchItem() {}

		private int _blesstype;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"blesstype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blesstype
		{
			get { return _blesstype; }
			set { _blesstype = value; }
		}
		private int _debrisnum;
		/// <summary>
		/// TwosComplement writes a plain varint. Small positive counts take one or two bytes, while
		/// a negative debrisnum still round-trips but costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"debrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int debrisnum
		{
			get { return _debrisnum; }
			set { _debrisnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
