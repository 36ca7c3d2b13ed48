/*
 * Returns a required int result and a nested GM_GemmeEquipItem as protobuf message
 * GM_EquipSlotting_Return.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipSlotting_Return")]
	public class GM_EquipSlotting_Return : global::ProtoBuf.IExtensible
	{
		public GM_EquipSlotting_Return() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// equipinfo starts null. It is a single nested message, not a list, so assigning through
		/// the setter replaces the whole object reference.
		/// </summary>
		private GM_GemmeEquipItem _equipinfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equipinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_GemmeEquipItem equipinfo
		{
			get { return _equipinfo; }
			set { _equipinfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
