/*
 * Announces index, curLevel and needStone as three required ints in a protobuf-net message, with
 * field numbers 1 to 3, all always written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_IntensifyAttribute_UpFinish_Notify")]
	public class GM_IntensifyAttribute_UpFinish_Notify : global::ProtoBuf.IExtensible
	{
		public GM_IntensifyAttribute_UpFinish_Notify() {}
		
		private int _index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// Fields 1 and 2 match index and curLevel in GM_InstensifyAttribute_PerValue, but field 3
		/// here is needStone where that class has upRestSec, so the two layouts agree only on their
		/// first two fields.
		/// </summary>
		private int _curLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curLevel
		{
			get { return _curLevel; }
			set { _curLevel = value; }
		}
		private int _needStone;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"needStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needStone
		{
			get { return _needStone; }
			set { _needStone = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
