/*
 * Wraps a list of GM_PlayerData with two required ints, count and leftFriendCount. The list is
 * readonly and getter-only, so deserialization appends into it, and a fresh instance starts with
 * an empty list rather than null. count is a separate field that this class never derives from
 * datalist, so a sender must keep the two consistent itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PlayerDataList")]
	public class GM_PlayerDataList : global::ProtoBuf.IExtensible
	{
		public GM_PlayerDataList() {}
		
		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_PlayerData> _datalist = new global::System.Collections.Generic.List<GM_PlayerData>();
		/// <summary>
		/// Each GM_PlayerData is written as its own length-prefixed entry under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_PlayerData> datalist
		{
			get { return _datalist; }
		}
		private int _leftFriendCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leftFriendCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int leftFriendCount
		{
			get { return _leftFriendCount; }
			set { _leftFriendCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
