/*
 * A protobuf-net message holding a repeated list of GM_Activeness_Item entries plus the required
 * ints openBoxCount and restValue.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Activeness_Request")]
	public class GM_Activeness_Request : global::ProtoBuf.IExtensible
	{
		public GM_Activeness_Request() {}

		/// <summary>
		/// Only a getter is exposed, so callers add to this list instead of replacing it. Each
		/// element is written as its own length-prefixed tag 1 sub-message, and the getter never
		/// returns null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_Activeness_Item> _item = new global::System.Collections.Generic.List<GM_Activeness_Item>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Activeness_Item> item
		{
			get { return _item; }
		}
		private int _openBoxCount;
		/// <summary>
		/// openBoxCount is sent on its own, and nothing in this class ties it to the size of the
		/// item list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"openBoxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openBoxCount
		{
			get { return _openBoxCount; }
			set { _openBoxCount = value; }
		}
		private int _restValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"restValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int restValue
		{
			get { return _restValue; }
			set { _restValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
