/*
 * A protobuf-net message with a required unsigned count and a repeated list of int ids under tag
 * 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ActivityList")]
	public class GM_ActivityList : global::ProtoBuf.IExtensible
	{
		public GM_ActivityList() {}

		private uint _count;
		/// <summary>
		/// Because the type is uint, the count can never be negative. As a required field, zero
		/// still goes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Without IsPacked, protobuf-net writes each id with its own tag 2 header. Nothing keeps
		/// count equal to activityid.Count, so the two are set independently.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _activityid = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"activityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> activityid
		{
			get { return _activityid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
