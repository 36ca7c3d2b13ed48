/*
 * Carries display data for one wonderful entry: an id, a name, a rule text, a guide id and a time
 * text, all required and numbered 1 to 5. Unlike GM_WonderfulData it holds no reward list; both
 * share the id under tag 1, but this class puts a name string under tag 2 where GM_WonderfulData
 * puts a description.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulData2")]
	public class GM_WonderfulData2 : global::ProtoBuf.IExtensible
	{
		
		private int _m_WonderfulId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_WonderfulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_WonderfulId
		{
			get { return _m_WonderfulId; }
			set { _m_WonderfulId = value; }
		}
		/// <summary>
		/// None of the three string members has an initializer, so each is null on a new instance
		/// until assigned or read.
		/// </summary>
		private string _m_WonderfulName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_WonderfulName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_WonderfulName
		{
			get { return _m_WonderfulName; }
			set { _m_WonderfulName = value; }
		}
		private string _m_WonderfulRule;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_WonderfulRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_WonderfulRule
		{
			get { return _m_WonderfulRule; }
			set { _m_WonderfulRule = value; }
		}
		private int _m_guideId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_guideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_guideId
		{
			get { return _m_guideId; }
			set { _m_guideId = value; }
		}
		/// <summary>
		/// The time is carried as a string, not a number, so any parsing is left to whoever reads
		/// it.
		/// </summary>
		private string _m_WonderfulTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_WonderfulTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_WonderfulTime
		{
			get { return _m_WonderfulTime; }
			set { _m_WonderfulTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
