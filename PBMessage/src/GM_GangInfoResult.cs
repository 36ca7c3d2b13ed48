namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangInfoResult")]
	public class GM_GangInfoResult : global::ProtoBuf.IExtensible
	{
		public GM_GangInfoResult() {}

		/// <summary>
		/// The gangname field starts null and is assigned from a length-prefixed UTF-8 string on
		/// reading, so after a read it holds whatever text the peer sent.
		/// </summary>
		private string _gangname;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gangname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gangname
		{
			get { return _gangname; }
			set { _gangname = value; }
		}
		private int _gangjob;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gangjob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gangjob
		{
			get { return _gangjob; }
			set { _gangjob = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
