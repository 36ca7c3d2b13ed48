/*
 * Pairs a long gmid with an int grade as protobuf message GM_EquipGradeItem; GM_EquipGradeReturn
 * carries a list of these.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipGradeItem")]
	public class GM_EquipGradeItem : global::ProtoBuf.IExtensible
	{
		public GM_EquipGradeItem() {}

		/// <summary>
		/// gmid is 64-bit, while ids such as roleid in other messages are int. TwosComplement
		/// varint encoding lets large values take up to ten bytes.
		/// </summary>
		private long _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _grade;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
