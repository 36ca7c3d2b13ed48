/*
 * Sends five required signed integers, result, type, position, petid and remaintime, as fields 1
 * to 5. All five are written every time. position also appears in GM_SwitchPet_Request, where it
 * is field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SwitchPetReturn")]
	public class GM_SwitchPetReturn : global::ProtoBuf.IExtensible
	{
		public GM_SwitchPetReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _position;
		/// <summary>
		/// position is field 3 here, with key 0x18. In GM_SwitchPet_Request it is field 1, so the
		/// same name has a different key in the two messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position; }
			set { _position = value; }
		}
		private int _petid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"petid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int petid
		{
			get { return _petid; }
			set { _petid = value; }
		}
		private int _remaintime;
		/// <summary>
		/// remaintime is a signed int, so a negative value is legal on the wire but costs ten
		/// bytes. A value of 60 costs one byte after the key 0x28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"remaintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remaintime
		{
			get { return _remaintime; }
			set { _remaintime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
