/*
 * A protobuf-net message with four required ints: index, curCount, needCount and value. It is the
 * element type of the item list in GM_Activeness_Request, and the class itself checks no relation
 * between curCount and needCount.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Activeness_Item")]
	public class GM_Activeness_Item : global::ProtoBuf.IExtensible
	{
		public GM_Activeness_Item() {}

		private int _index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _curCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curCount
		{
			get { return _curCount; }
			set { _curCount = value; }
		}
		private int _needCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"needCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needCount
		{
			get { return _needCount; }
			set { _needCount = value; }
		}
		/// <summary>
		/// Inside this setter the name value means the implicit setter parameter, not the property.
		/// So _value = value stores the incoming number, and the wire name comes from the attribute
		/// rather than the property name.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
