/*
 * A protobuf-net message with a required roleId and a repeated list of GM_GangRole entries. Its
 * wire layout is the same as GM_AllGangRole; only the contract name differs.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllGangApply")]
	public class GM_AllGangApply : global::ProtoBuf.IExtensible
	{
		public GM_AllGangApply() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// The readonly list is created here, so deserialization adds into it. A message with no
		/// roles writes nothing for tag 2 and reads back as an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GangRole> _roles = new global::System.Collections.Generic.List<GM_GangRole>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GangRole> roles
		{
			get { return _roles; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
