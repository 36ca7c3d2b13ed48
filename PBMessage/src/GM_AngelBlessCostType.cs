/*
 * A protobuf-net message pairing a required angeltype with a required costnumber. It is the
 * element type of the costType list in GM_AngelBlessCostTypeReturn.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AngelBlessCostType")]
	public class GM_AngelBlessCostType : global::ProtoBuf.IExtensible
	{
		public GM_AngelBlessCostType() {}

		private int _angeltype;
		/// <summary>
		/// Both fields are required, so zero values are still written, and each int is
		/// varint-encoded with ten bytes for a negative number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"angeltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int angeltype
		{
			get { return _angeltype; }
			set { _angeltype = value; }
		}
		private int _costnumber;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"costnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costnumber
		{
			get { return _costnumber; }
			set { _costnumber = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
