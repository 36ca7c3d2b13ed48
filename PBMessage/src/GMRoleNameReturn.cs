/*
 * Returns one required name string under tag 1, encoded as length-prefixed UTF-8 text.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMRoleNameReturn")]
	public class GMRoleNameReturn : global::ProtoBuf.IExtensible
	{
		public GMRoleNameReturn() {}

		/// <summary>
		/// Unlike the optional strings elsewhere, this field has no initializer, so it stays null
		/// until it is set or read.
		/// </summary>
		private string _Name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
