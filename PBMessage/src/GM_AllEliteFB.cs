/*
 * A protobuf-net message with a required unsigned count and a repeated list of GM_EliteFB
 * sub-messages.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllEliteFB")]
	public class GM_AllEliteFB : global::ProtoBuf.IExtensible
	{
		public GM_AllEliteFB() {}

		/// <summary>
		/// As a uint the count cannot go negative. It is still written when zero because the tag is
		/// required.
		/// </summary>
		private uint _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// The list is filled in place on read and is empty, never null, when tag 2 is absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EliteFB> _datas = new global::System.Collections.Generic.List<GM_EliteFB>();
		[global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EliteFB> datas
		{
			get { return _datas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
