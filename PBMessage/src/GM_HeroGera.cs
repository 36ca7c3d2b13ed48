/*
 * Describes one hero entry: a project id, a state, a cost, two optional counters and a repeated
 * list of GM_HeroObject items. It nests inside GM_HeroDataReturn.m_geardata, and each
 * GM_HeroObject nests in turn inside its m_objInfo list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_HeroGera")]
	public class GM_HeroGera : global::ProtoBuf.IExtensible
	{
		
		private int _m_projectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_projectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_projectid
		{
			get { return _m_projectid; }
			set { _m_projectid = value; }
		}
		private int _m_state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_state
		{
			get { return _m_state; }
			set { _m_state = value; }
		}
		/// <summary>
		/// Tag 6 is declared between tags 2 and 3. The wire identity is the tag number, not the
		/// declaration order, so this member may move in the class but renumbering it breaks peers
		/// that expect tag 6.
		/// </summary>
		private readonly List<GM_HeroObject> _m_objInfo = new List<GM_HeroObject>();
		[global::ProtoBuf.ProtoMember(6, Name = @"m_objInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GM_HeroObject> m_objInfo
		{
			get { return _m_objInfo; }
		}
		private int _m_cost;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_cost
		{
			get { return _m_cost; }
			set { _m_cost = value; }
		}
		/// <summary>
		/// Optional with a zero default, so a zero value is left off the wire and a missing tag 4
		/// reads back as zero; zero and absent cannot be told apart.
		/// </summary>
		private int _m_cangear = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_cangear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_cangear
		{
			get { return _m_cangear; }
			set { _m_cangear = value; }
		}
		private int _m_achievegear = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_achievegear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_achievegear
		{
			get { return _m_achievegear; }
			set { _m_achievegear = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
