namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FinishOne")]
	public class GM_FinishOne : global::ProtoBuf.IExtensible
	{
		public GM_FinishOne() {}

		private int _boxCopyCount;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boxCopyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boxCopyCount
		{
			get { return _boxCopyCount; }
			set { _boxCopyCount = value; }
		}
		/// <summary>
		/// Holds any fields with unknown tags read from the wire; protobuf-net creates it only when
		/// it calls with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
