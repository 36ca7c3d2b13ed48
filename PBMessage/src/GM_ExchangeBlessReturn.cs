namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// Nothing else gives the numbers: 1, 2 in the order of CExchangeBlessReturn, which the windows read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ExchangeBlessReturn")]
	public class GM_ExchangeBlessReturn : global::ProtoBuf.IExtensible
	{
		public GM_ExchangeBlessReturn() {}

		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _debrisnum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"debrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int debrisnum
		{
			get { return _debrisnum; }
			set { _debrisnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
