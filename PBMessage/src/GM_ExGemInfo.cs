/*
 * Protobuf message holding a required int maxhole and a repeated int list holeinfo, and
 * GM_ExDressableData embeds it as its gem field.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExGemInfo")]
	public class GM_ExGemInfo : global::ProtoBuf.IExtensible
	{
		public GM_ExGemInfo() {}

		private int _maxhole;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"maxhole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int maxhole
		{
			get { return _maxhole; }
			set { _maxhole = value; }
		}
		/// <summary>
		/// The list is not packed: each int is written with its own tag 2, so three entries produce
		/// three tag-value pairs. Readers append to the existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _holeinfo = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"holeinfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> holeinfo
		{
			get { return _holeinfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
