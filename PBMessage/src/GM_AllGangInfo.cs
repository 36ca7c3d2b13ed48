/*
 * A protobuf-net message with a required roleId and a repeated list of GM_GangInfo sub-messages
 * under tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AllGangInfo")]
	public class GM_AllGangInfo : global::ProtoBuf.IExtensible
	{
		public GM_AllGangInfo() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Only a getter is exposed, so the list is added to rather than replaced. Each GM_GangInfo
		/// is written as its own tag 2 record, and no tag 2 means an empty list after reading.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GangInfo> _gang = new global::System.Collections.Generic.List<GM_GangInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"gang", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GangInfo> gang
		{
			get { return _gang; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
