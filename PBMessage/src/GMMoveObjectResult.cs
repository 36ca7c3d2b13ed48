namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMMoveObjectResult")]
	public class GMMoveObjectResult : global::ProtoBuf.IExtensible
	{
		public GMMoveObjectResult() {}

		private int _s_PackID;
		/// <summary>
		/// Field numbers, not property names, decide the wire layout. Renumbering any field here
		/// breaks decoding for readers built against the current numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"s_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int s_PackID
		{
			get { return _s_PackID; }
			set { _s_PackID = value; }
		}
		private int _s_Grid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"s_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int s_Grid
		{
			get { return _s_Grid; }
			set { _s_Grid = value; }
		}
		private int _d_PackID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"d_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int d_PackID
		{
			get { return _d_PackID; }
			set { _d_PackID = value; }
		}
		private int _d_Grid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"d_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int d_Grid
		{
			get { return _d_Grid; }
			set { _d_Grid = value; }
		}
		private int _m_Result;
		/// <summary>
		/// Because m_Result is required, 0 is sent too. A negative value such as -1 costs ten bytes
		/// under TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
