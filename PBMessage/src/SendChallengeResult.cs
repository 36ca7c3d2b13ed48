/*
 * Declares a protobuf-net message with two required fields, a bool result as field 1 and a uint
 * targetRoleID as field 2. An extension store keeps unknown fields across a read and a later
 * write.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendChallengeResult")]
	public class SendChallengeResult : global::ProtoBuf.IExtensible
	{
		public SendChallengeResult() {}

		private bool _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _targetRoleID;
		/// <summary>
		/// TwosComplement means a plain varint, not zigzag, so a targetRoleID of 300 goes out as
		/// the two bytes AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint targetRoleID
		{
			get { return _targetRoleID; }
			set { _targetRoleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
