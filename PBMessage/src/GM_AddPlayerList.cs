/*
 * A protobuf-net message with a required int count and a repeated list of int player ids under tag
 * 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AddPlayerList")]
	public class GM_AddPlayerList : global::ProtoBuf.IExtensible
	{
		public GM_AddPlayerList() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Each id is written unpacked with its own tag header. count travels separately, and
		/// nothing here keeps it equal to playerid.Count, so a sender sets both.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _playerid = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> playerid
		{
			get { return _playerid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
