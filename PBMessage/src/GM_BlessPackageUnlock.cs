/*
 * Protobuf-net message with one required int, gridnum, sent as a varint under field 1 even when it
 * is 0.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessPackageUnlock")]
	public class GM_BlessPackageUnlock : global::ProtoBuf.IExtensible
	{
		public GM_BlessPackageUnlock() {}

		private int _gridnum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gridnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gridnum
		{
			get { return _gridnum; }
			set { _gridnum = value; }
		}
		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing true, then keeps any
		/// fields the class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
