/*
 * Carries seven strings describing a play scene, written by protobuf-net as fields 1 to 7 in
 * declaration order. Every field is marked required, so each one is written on every serialize,
 * and the receiver matches values by field number rather than by property name. No parsing happens
 * here. Values such as limitRange or ghostLastTime stay text, and any conversion is left to the
 * code that consumes the message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NewPlaySceneInfo")]
	public class GM_NewPlaySceneInfo : global::ProtoBuf.IExtensible
	{
		public GM_NewPlaySceneInfo() {}
		
		private string _playModeltype;
		/// <summary>
		/// Field number 1 is what identifies this value on the wire, while Name only labels it in
		/// schemas. The property can be renamed safely, but the number must match the peer's
		/// definition.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playModeltype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string playModeltype
		{
			get { return _playModeltype; }
			set { _playModeltype = value; }
		}
		private string _limitRange;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"limitRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string limitRange
		{
			get { return _limitRange; }
			set { _limitRange = value; }
		}
		/// <summary>
		/// The time-like fields are plain strings, so this class neither checks their format nor
		/// compares them with each other.
		/// </summary>
		private string _limitIntervalTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"limitIntervalTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string limitIntervalTime
		{
			get { return _limitIntervalTime; }
			set { _limitIntervalTime = value; }
		}
		private string _limitLastTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"limitLastTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string limitLastTime
		{
			get { return _limitLastTime; }
			set { _limitLastTime = value; }
		}
		private string _ghostIntervalTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ghostIntervalTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ghostIntervalTime
		{
			get { return _ghostIntervalTime; }
			set { _ghostIntervalTime = value; }
		}
		private string _ghostLastTime;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ghostLastTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ghostLastTime
		{
			get { return _ghostLastTime; }
			set { _ghostLastTime = value; }
		}
		private string _limitSkill;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"limitSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string limitSkill
		{
			get { return _limitSkill; }
			set { _limitSkill = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown field numbers met while reading are kept in extensionObject and written back out
		/// on serialize, so extra fields from a peer survive a round trip. The object is created
		/// lazily, only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
