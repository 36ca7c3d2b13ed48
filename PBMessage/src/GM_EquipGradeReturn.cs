/*
 * Returns a required int result and a list of GM_EquipGradeItem entries as protobuf message
 * GM_EquipGradeReturn.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipGradeReturn")]
	public class GM_EquipGradeReturn : global::ProtoBuf.IExtensible
	{
		public GM_EquipGradeReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Items are encoded as nested messages in list order. An empty list writes nothing, so a
		/// reply holding only result decodes with items empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EquipGradeItem> _items = new global::System.Collections.Generic.List<GM_EquipGradeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EquipGradeItem> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
