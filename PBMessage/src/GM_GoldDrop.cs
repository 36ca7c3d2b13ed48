/*
 * Describes one gold drop: a uint DropID, a uint goldCount and two float positions, all required,
 * so every serialized instance carries four fields. The uint fields use varint encoding and the
 * floats use fixed four-byte encoding.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GoldDrop")]
	public class GM_GoldDrop : global::ProtoBuf.IExtensible
	{
		public GM_GoldDrop() {}
		
		private uint _DropID;
		/// <summary>
		/// Varint size grows with the value: a DropID of 100 takes one byte and 300 takes two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		private uint _goldCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint goldCount
		{
			get { return _goldCount; }
			set { _goldCount = value; }
		}
		private float _goldposx;
		/// <summary>
		/// Each float costs four data bytes plus a one-byte tag, which is ten bytes for the pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goldposx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldposx
		{
			get { return _goldposx; }
			set { _goldposx = value; }
		}
		private float _goldposy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"goldposy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldposy
		{
			get { return _goldposy; }
			set { _goldposy = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
