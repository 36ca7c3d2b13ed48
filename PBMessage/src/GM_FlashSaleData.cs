namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FlashSaleData")]
	public class GM_FlashSaleData : global::ProtoBuf.IExtensible
	{
		public GM_FlashSaleData() {}

		private int _lefttime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lefttime
		{
			get { return _lefttime; }
			set { _lefttime = value; }
		}
		/// <summary>
		/// The list is readonly and created here, so it is never null; deserializing appends to it,
		/// so reading into a reused instance keeps the old entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_FlashSaleObject> _objects = new global::System.Collections.Generic.List<GM_FlashSaleObject>();
		[global::ProtoBuf.ProtoMember(2, Name=@"objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_FlashSaleObject> objects
		{
			get { return _objects; }
		}
		private int _totalprise;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"totalprise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalprise
		{
			get { return _totalprise; }
			set { _totalprise = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
