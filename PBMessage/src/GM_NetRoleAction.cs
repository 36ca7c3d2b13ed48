/*
 * Carries one role's motion snapshot as a protobuf message. It holds an id, motion type and state,
 * a 2D position and vector, a time, scene and type, then optional fbid, hp, hpnow, professionalid
 * and name. The ten required fields are written every time, and the five optional ones are dropped
 * when they equal their defaults, so a message with all of them at default carries only fields 1
 * to 10. Every field number is 15 or less, so every key is one byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NetRoleAction")]
	public class GM_NetRoleAction : global::ProtoBuf.IExtensible
	{
		public GM_NetRoleAction() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _motionType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"motionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int motionType
		{
			get { return _motionType; }
			set { _motionType = value; }
		}
		private int _motionState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"motionState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int motionState
		{
			get { return _motionState; }
			set { _motionState = value; }
		}
		/// <summary>
		/// FixedSize floats use wire type 5, four little-endian IEEE 754 bytes, so posX always
		/// costs five bytes with its key 0x25, whatever its value.
		/// </summary>
		private float _posX;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private float _posY;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; }
		}
		/// <summary>
		/// vecX and vecY use the same fixed 32-bit encoding, so their size never depends on their
		/// value.
		/// </summary>
		private float _vecX;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"vecX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecX
		{
			get { return _vecX; }
			set { _vecX = value; }
		}
		private float _vecY;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"vecY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecY
		{
			get { return _vecY; }
			set { _vecY = value; }
		}
		/// <summary>
		/// time is a signed 64-bit varint; a value around 1.7e12 needs 41 bits, so it takes six
		/// bytes, and any negative value takes ten.
		/// </summary>
		private long _time;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _sceneID;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"sceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// fbid, hp, hpnow and professionalid are unsigned and optional: 0 is never written, so a
		/// reader sees 0 both for unset and for zero.
		/// </summary>
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private uint _hp;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		/// <summary>
		/// hpnow and hp are separate fields; the class does not check hpnow against hp.
		/// </summary>
		private uint _hpnow;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"hpnow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hpnow
		{
			get { return _hpnow; }
			set { _hpnow = value; }
		}
		private uint _professionalid;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"professionalid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint professionalid
		{
			get { return _professionalid; }
			set { _professionalid = value; }
		}
		/// <summary>
		/// name is the highest field, 15, and its key byte is 0x7A; it is skipped on write when it
		/// equals its initializer.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
