/*
 * Reply with a required result and pos, both always written, plus an optional nested GM_AngelData.
 * angel is omitted when null and stays null after reading if the sender left it out, so callers
 * must check it for null before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PickBlessReturn")]
	public class GM_PickBlessReturn : global::ProtoBuf.IExtensible
	{
		public GM_PickBlessReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _pos;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private GM_AngelData _angel;
		/// <summary>
		/// Written as a length-prefixed sub-message under tag 3, using whatever contract
		/// GM_AngelData itself declares.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"angel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_AngelData angel
		{
			get { return _angel; }
			set { _angel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
