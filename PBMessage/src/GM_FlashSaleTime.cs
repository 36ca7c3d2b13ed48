namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FlashSaleTime")]
	public class GM_FlashSaleTime : global::ProtoBuf.IExtensible
	{
		public GM_FlashSaleTime() {}

		/// <summary>
		/// Because it is a uint, remaintime holds 0 to 4294967295 and is written as an unsigned
		/// varint of at most five bytes.
		/// </summary>
		private uint _remaintime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"remaintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint remaintime
		{
			get { return _remaintime; }
			set { _remaintime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
