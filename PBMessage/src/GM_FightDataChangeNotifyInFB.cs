/*
 * Protobuf message holding the same GM_FightDataChangeItem list as GM_FightDataChangeNotify under
 * tag 1, plus two required unsigned ints, roleID and roleType, under tags 2 and 3.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FightDataChangeNotifyInFB")]
	public class GM_FightDataChangeNotifyInFB : global::ProtoBuf.IExtensible
	{
		public GM_FightDataChangeNotifyInFB() {}

		/// <summary>
		/// The list is never replaced. Entries are added in place, and deserialization appends one
		/// item per tag 1 entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_FightDataChangeItem> _changeitems = new global::System.Collections.Generic.List<GM_FightDataChangeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"changeitems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_FightDataChangeItem> changeitems
		{
			get { return _changeitems; }
		}
		/// <summary>
		/// A required uint, so it is always written, even when 0, and is never negative.
		/// </summary>
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private uint _roleType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
