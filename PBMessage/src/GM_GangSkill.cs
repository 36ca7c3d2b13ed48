/*
 * Protobuf-net message carrying one required int, resetCost, plus three repeated int fields, id,
 * lv and posId, on tags 1 to 4. The attributes alone drive serialization, since the class holds no
 * logic. Unknown fields are kept in the extension object, so they survive a round trip.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GangSkill")]
	public class GM_GangSkill : global::ProtoBuf.IExtensible
	{
		public GM_GangSkill() {}

		private int _resetCost;
		/// <summary>
		/// Required, so resetCost is written even when it is 0. TwosComplement means a plain
		/// varint, so a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resetCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resetCost
		{
			get { return _resetCost; }
			set { _resetCost = value; }
		}
		/// <summary>
		/// The three lists are get-only and created with the object, so they are never null.
		/// Deserialization adds into them, and nothing here keeps their lengths equal.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _id = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> id
		{
			get { return _id; }
		}
		private readonly global::System.Collections.Generic.List<int> _lv = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> lv
		{
			get { return _lv; }
		}
		private readonly global::System.Collections.Generic.List<int> _posId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"posId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> posId
		{
			get { return _posId; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
