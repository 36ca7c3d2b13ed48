namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FlopReTurn")]
	public class GM_FlopReTurn : global::ProtoBuf.IExtensible
	{
		public GM_FlopReTurn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _flopNumber;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"flopNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flopNumber
		{
			get { return _flopNumber; }
			set { _flopNumber = value; }
		}
		/// <summary>
		/// The list is readonly and created on construction, so it is never null and is filled by
		/// appending; callers add cards to it rather than assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_CardInfo> _cardInfo = new global::System.Collections.Generic.List<GM_CardInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"cardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_CardInfo> cardInfo
		{
			get { return _cardInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
