/*
 * Replies with a required result and two optional ints, pettypeid and debrisnum, each defaulting
 * to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetEatDebris_Return")]
	public class GM_PetEatDebris_Return : global::ProtoBuf.IExtensible
	{
		public GM_PetEatDebris_Return() {}
		
		private int _result;
		/// <summary>
		/// result is written on every serialize, even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _pettypeid;
		/// <summary>
		/// Optional fields at 0 are left out of the output. A reply carrying only result therefore
		/// decodes with pettypeid and debrisnum both 0, and a reader cannot tell whether they were
		/// sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pettypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pettypeid
		{
			get { return _pettypeid; }
			set { _pettypeid = value; }
		}
		private int _debrisnum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"debrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int debrisnum
		{
			get { return _debrisnum; }
			set { _debrisnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
