/*
 * Reply carrying an int result under tag 1 and, optionally, a GM_WishPondInfo under tag 3. When
 * the pond info is null nothing is written for it. A reader that finds no tag 3 leaves it null, so
 * callers check it before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_SpeedUp_Return")]
	public class GM_SpeedUp_Return : global::ProtoBuf.IExtensible
	{
		
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		private GM_WishPondInfo _m_WishPondInfo = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_WishPondInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GM_WishPondInfo m_WishPondInfo
		{
			get { return _m_WishPondInfo; }
			set { _m_WishPondInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
