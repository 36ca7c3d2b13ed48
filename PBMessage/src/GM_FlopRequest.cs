namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FlopRequest")]
	public class GM_FlopRequest : global::ProtoBuf.IExtensible
	{
		public GM_FlopRequest() {}

		/// <summary>
		/// Because flopNumber is required, it is always written, so a 0 goes on the wire rather
		/// than being skipped.
		/// </summary>
		private int _flopNumber;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flopNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int flopNumber
		{
			get { return _flopNumber; }
			set { _flopNumber = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
