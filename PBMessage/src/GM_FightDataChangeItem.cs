/*
 * Protobuf message of two required ints, property and changevalue, used as list elements by
 * GM_FightDataChangeNotify and GM_FightDataChangeNotifyInFB.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FightDataChangeItem")]
	public class GM_FightDataChangeItem : global::ProtoBuf.IExtensible
	{
		public GM_FightDataChangeItem() {}

		private int _property;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int property
		{
			get { return _property; }
			set { _property = value; }
		}
		/// <summary>
		/// Signed and varint-encoded, so a change of -5 takes ten bytes while +5 takes one. Both
		/// fields are written even when the value is zero.
		/// </summary>
		private int _changevalue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"changevalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int changevalue
		{
			get { return _changevalue; }
			set { _changevalue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
