/*
 * Describes one dropped object: a required DropID, objID and two float positions, plus an optional
 * forgeLV and objCount that are left off the wire when zero. Tags 1 to 4 always appear in an
 * encoded instance. Tags 5 and 6 appear only for nonzero values, and a reader fills missing ones
 * with 0.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ObjDrop")]
	public class GM_ObjDrop : global::ProtoBuf.IExtensible
	{
		public GM_ObjDrop() {}
		
		private uint _DropID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		private uint _objID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint objID
		{
			get { return _objID; }
			set { _objID = value; }
		}
		private float _objposx;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"objposx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float objposx
		{
			get { return _objposx; }
			set { _objposx = value; }
		}
		private float _objposy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"objposy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float objposy
		{
			get { return _objposy; }
			set { _objposy = value; }
		}
		private int _forgeLV;
		/// <summary>
		/// forgeLV is a signed int, so a negative value is written as a ten-byte varint, while 0 is
		/// omitted entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forgeLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forgeLV
		{
			get { return _forgeLV; }
			set { _forgeLV = value; }
		}
		private uint _objCount;
		/// <summary>
		/// Because an absent objCount reads as 0, a count of zero cannot be told apart from one
		/// that was never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"objCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objCount
		{
			get { return _objCount; }
			set { _objCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
