/*
 * Describes a pet change with required id, type and petType, plus an optional petName and
 * petadvance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetChange")]
	public class GM_PetChange : global::ProtoBuf.IExtensible
	{
		public GM_PetChange() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _petType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"petType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int petType
		{
			get { return _petType; }
			set { _petType = value; }
		}
		private string _petName = "";
		/// <summary>
		/// _petName starts out equal to its DefaultValue. A name left unset, or set to that value,
		/// is not written, and a message lacking field 4 reads back with the same initial value
		/// rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"petName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string petName
		{
			get { return _petName; }
			set { _petName = value; }
		}
		private int _petadvance;
		/// <summary>
		/// petadvance is skipped when it is 0 and reads as 0 when absent, so a receiver cannot tell
		/// an explicit 0 from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"petadvance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int petadvance
		{
			get { return _petadvance; }
			set { _petadvance = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
