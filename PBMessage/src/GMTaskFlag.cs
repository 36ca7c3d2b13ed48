namespace PBMessage
{
	/// <summary>
	/// A task flag that a finished task sets for the current day (GMTask.m_SetOneDayFlag_finish).
	/// That list is kept on the local object only, so no field of this class goes on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMTaskFlag")]
	public class GMTaskFlag : global::ProtoBuf.IExtensible
	{
		public GMTaskFlag() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
