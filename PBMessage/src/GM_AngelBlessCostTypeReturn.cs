/*
 * A protobuf-net reply with a required result code, a required float goldratio, an optional float
 * diamondparam and a repeated list of GM_AngelBlessCostType entries.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AngelBlessCostTypeReturn")]
	public class GM_AngelBlessCostTypeReturn : global::ProtoBuf.IExtensible
	{
		public GM_AngelBlessCostTypeReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private float _goldratio;
		/// <summary>
		/// FixedSize writes the float as four raw bytes, so every value costs the same size on the
		/// wire. Nothing here checks the range, so any float, including NaN, is sent as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goldratio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldratio
		{
			get { return _goldratio; }
			set { _goldratio = value; }
		}
		/// <summary>
		/// Optional with a default of zero: a diamondparam of zero is left off the wire, and a
		/// reader without tag 3 keeps zero.
		/// </summary>
		private float _diamondparam = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diamondparam", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float diamondparam
		{
			get { return _diamondparam; }
			set { _diamondparam = value; }
		}
		/// <summary>
		/// Each GM_AngelBlessCostType element is written as its own tag 4 sub-message. The list is
		/// filled in place on read and is empty, never null, when absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_AngelBlessCostType> _costType = new global::System.Collections.Generic.List<GM_AngelBlessCostType>();
		[global::ProtoBuf.ProtoMember(4, Name=@"costType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_AngelBlessCostType> costType
		{
			get { return _costType; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
