/*
 * Bundles a required playerid and count with a repeated list of GM_Friend. The friends list is
 * never null: it is created with the instance and filled by appending during deserialization.
 * count is serialized independently and is not computed from friends, so reading the message gives
 * back whatever the sender put there, even if it differs from friends.Count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerFriendPack")]
	public class GM_PlayerFriendPack : global::ProtoBuf.IExtensible
	{
		public GM_PlayerFriendPack() {}
		
		private int _playerid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_Friend> _friends = new global::System.Collections.Generic.List<GM_Friend>();
		/// <summary>
		/// Tag 3 repeats once per friend, and an empty list writes no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_Friend> friends
		{
			get { return _friends; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
