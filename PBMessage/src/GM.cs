/*
 * Declares protobuf-net message contracts: a large task record (GMTask) with nested condition and
 * finish-object lists, a wrapper that carries a count and many GMTask records, and small messages
 * that each carry one or a few IDs, states, results or team details. No class holds behaviour
 * beyond property access, so the data path is simply caller fills properties, protobuf-net writes
 * fields in tag order, and the receiver gets a fresh instance filled tag by tag. Repeated members
 * are read-only lists created with each instance, so callers add items rather than assign lists.
 * Each class also keeps an extension store so fields with unknown tags survive a read and
 * re-write.
 */
namespace PBMessage {
		using System;
		using System.Collections.Generic;
		using ProtoBuf;
		
	    
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMTask")]
		public partial class GMTask : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// protobuf-net builds an instance through this parameterless constructor, then sets
			/// members as their tags arrive. A member whose tag is absent keeps its C# default:
			/// zero for numbers, false for m_Choice, null for most strings, "" for m_drama.
			/// </summary>
			public GMTask() {}
			
			private uint _m_PlayerID;
			/// <summary>
			/// IsRequired = true makes protobuf-net write the field even when it is zero.
			/// TwosComplement on a uint gives a plain varint, for example 300 becomes key 0x08 then
			/// bytes 0xAC 0x02.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_PlayerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_PlayerID
			{
				get { return _m_PlayerID; }
				set { _m_PlayerID = value; }
			}
			private uint _m_TaskID;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TaskID
			{
				get { return _m_TaskID; }
				set { _m_TaskID = value; }
			}
			private long _m_GMID;
			/// <summary>
			/// A long in TwosComplement is a signed varint without zigzag, so any negative value
			/// costs ten bytes; for example -1 becomes ten bytes, while 5 stays one.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_GMID
			{
				get { return _m_GMID; }
				set { _m_GMID = value; }
			}
			private uint _m_State;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_State
			{
				get { return _m_State; }
				set { _m_State = value; }
			}
			private uint _m_TaskArticle;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_TaskArticle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TaskArticle
			{
				get { return _m_TaskArticle; }
				set { _m_TaskArticle = value; }
			}
			private string _m_Name;
			/// <summary>
			/// Default format on a string means UTF-8 with a length prefix: "abc" becomes key 0x32
			/// ((6&lt;&lt;3)|2), length 3, then the three bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_Name
			{
				get { return _m_Name; }
				set { _m_Name = value; }
			}
			private string _m_Describle;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_Describle", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_Describle
			{
				get { return _m_Describle; }
				set { _m_Describle = value; }
			}
			private string _m_Describle2;
			/// <summary>
			/// Tag 28 sits among the low tags in the class, but protobuf-net orders fields by tag,
			/// not by declaration. Tags from 16 up need a two-byte key, here (28&lt;&lt;3)|2 = 226,
			/// written 0xE2 0x01.
			/// </summary>
			[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"m_Describle2", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_Describle2
			{
				get { return _m_Describle2; }
				set { _m_Describle2 = value; }
			}
			private string _m_TaskGoal;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_TaskGoal", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_TaskGoal
			{
				get { return _m_TaskGoal; }
				set { _m_TaskGoal = value; }
			}
			private string _m_AcceptTaskDescribe;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_AcceptTaskDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_AcceptTaskDescribe
			{
				get { return _m_AcceptTaskDescribe; }
				set { _m_AcceptTaskDescribe = value; }
			}
			private string _m_TaskDescribe;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_TaskDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_TaskDescribe
			{
				get { return _m_TaskDescribe; }
				set { _m_TaskDescribe = value; }
			}
			private uint _m_TaskSceneID;
			/// <summary>
			/// The tag number, not the Name string, identifies the field in binary form, so tags
			/// must stay as they are for old and new peers to agree.
			/// </summary>
			[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"m_TaskSceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TaskSceneID
			{
				get { return _m_TaskSceneID; }
				set { _m_TaskSceneID = value; }
			}
			/// <summary>
			/// Starting at "" rather than null means a message without tag 12 reads back as an
			/// empty string.
			/// </summary>
			private string _m_drama = "";
			/// <summary>
			/// Optional with default "": when the value equals "", protobuf-net leaves tag 12 out,
			/// and the initializer above restores "" on read, so both sides agree.
			/// </summary>
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"m_drama", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
			public string m_drama
			{
				get { return _m_drama; }
				set { _m_drama = value; }
			}
			private uint _m_Kind;
			/// <summary>
			/// Tag 11 is declared after tag 12; as with every member here, the written order
			/// follows the tag numbers.
			/// </summary>
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_Kind
			{
				get { return _m_Kind; }
				set { _m_Kind = value; }
			}
			private uint _m_Category;
			[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"m_Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_Category
			{
				get { return _m_Category; }
				set { _m_Category = value; }
			}
			private uint _m_Show;
			[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_Show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_Show
			{
				get { return _m_Show; }
				set { _m_Show = value; }
			}
			private uint _m_LVNeed;
			[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"m_LVNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_LVNeed
			{
				get { return _m_LVNeed; }
				set { _m_LVNeed = value; }
			}
			private uint _m_TimeLimitStart;
			[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"m_TimeLimitStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TimeLimitStart
			{
				get { return _m_TimeLimitStart; }
				set { _m_TimeLimitStart = value; }
			}
			private uint _m_HurtLimit;
			/// <summary>
			/// Optional with a declared default of zero, so a zero is left off the wire and the
			/// uint field's own zero default restores it on read; a reader cannot tell absent from
			/// zero.
			/// </summary>
			[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"m_HurtLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue((long)0)]
			public uint m_HurtLimit
			{
				get { return _m_HurtLimit; }
				set { _m_HurtLimit = value; }
			}
			private uint _m_ComboTimeLimit;
			/// <summary>
			/// Same rule as m_HurtLimit: zero is omitted and reads back as zero.
			/// </summary>
			[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"m_ComboTimeLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue((long)0)]
			public uint m_ComboTimeLimit
			{
				get { return _m_ComboTimeLimit; }
				set { _m_ComboTimeLimit = value; }
			}
			private uint _m_BeAttackLimit;
			/// <summary>
			/// Same optional-with-zero-default rule as the two limits above.
			/// </summary>
			[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"m_BeAttackLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue((long)0)]
			public uint m_BeAttackLimit
			{
				get { return _m_BeAttackLimit; }
				set { _m_BeAttackLimit = value; }
			}
			private uint _m_Money;
			/// <summary>
			/// Required, so a zero amount is still written as key 0x88 0x01 (tag 17 needs a
			/// two-byte key) followed by 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"m_Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_Money
			{
				get { return _m_Money; }
				set { _m_Money = value; }
			}
			private uint _m_EXP;
			[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"m_EXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_EXP
			{
				get { return _m_EXP; }
				set { _m_EXP = value; }
			}
			private uint _m_QP;
			/// <summary>
			/// Tag 29 is declared among tags 17 and 18, which changes nothing on the wire.
			/// </summary>
			[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"m_QP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_QP
			{
				get { return _m_QP; }
				set { _m_QP = value; }
			}
			/// <summary>
			/// The list is created once per instance and has no setter; callers fill it with Add.
			/// protobuf-net appends each decoded element with tag 22 to this list, so reading into
			/// an instance that already holds items adds to them. An empty list writes nothing.
			/// </summary>
			private readonly List<GMTaskCondition> _m_Condition = new List<GMTaskCondition>();
			[global::ProtoBuf.ProtoMember(22, Name=@"m_Condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<GMTaskCondition> m_Condition
			{
				get { return _m_Condition; }
			}
					private readonly List<GMTaskFinishObject> _m_FinishObject = new List<GMTaskFinishObject>();
			/// <summary>
			/// Same shape as m_Condition: one length-delimited entry per element under tag 23,
			/// appended on read.
			/// </summary>
			[global::ProtoBuf.ProtoMember(23, Name=@"m_FinishObject", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<GMTaskFinishObject> m_FinishObject
			{
				get { return _m_FinishObject; }
			}
					private bool _m_Choice;
			/// <summary>
			/// A bool in Default format is a varint 0 or 1; being required, false is still written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"m_Choice", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool m_Choice
			{
				get { return _m_Choice; }
				set { _m_Choice = value; }
			}
			private uint _m_AcceptNPC;
			[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"m_AcceptNPC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_AcceptNPC
			{
				get { return _m_AcceptNPC; }
				set { _m_AcceptNPC = value; }
			}
			private uint _m_CommitNPC;
			[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"m_CommitNPC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_CommitNPC
			{
				get { return _m_CommitNPC; }
				set { _m_CommitNPC = value; }
			}
			private int _m_guideid;
			/// <summary>
			/// Signed ints in TwosComplement are sign-extended to 64 bits, so a negative value such
			/// as -1 costs ten bytes, while 0 to 127 cost one.
			/// </summary>
			[global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"m_guideid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_guideid
			{
				get { return _m_guideid; }
				set { _m_guideid = value; }
			}
			private int _m_guidetype;
			/// <summary>
			/// Same signed encoding as m_guideid; required, so zero is written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"m_guidetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_guidetype
			{
				get { return _m_guidetype; }
				set { _m_guidetype = value; }
			}
			private int _m_guidelevel;
			/// <summary>
			/// Same signed encoding and required rule as the two guide fields above.
			/// </summary>
			[global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"m_guidelevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_guidelevel
			{
				get { return _m_guidelevel; }
				set { _m_guidelevel = value; }
			}
			/// <summary>
			/// Holds fields whose tags this class does not declare, so re-serializing an instance
			/// keeps them. Starts null until protobuf-net needs a store.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// protobuf-net calls this through the interface; with createIfMissing true the helper
			/// creates the store in the field on first use, with false it returns the current one,
			/// which may still be null.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Wrapper that ships several GMTask records in one message alongside a separate count.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMTaskCollect")]
		public class GMTaskCollect : global::ProtoBuf.IExtensible
		{
			public GMTaskCollect() {}
			
			private uint _m_Count;
			/// <summary>
			/// Nothing in this class ties m_Count to m_Tasks.Count; the sender sets both, and a
			/// reader gets whatever value was written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_Count
			{
				get { return _m_Count; }
				set { _m_Count = value; }
			}
			private readonly List<GMTask> _m_Tasks = new List<GMTask>();
			/// <summary>
			/// Each GMTask is written as a nested length-delimited entry under tag 2, carrying its
			/// own required fields and lists. On read the tasks are appended to this list.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name=@"m_Tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<GMTask> m_Tasks
			{
				get { return _m_Tasks; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Same unknown-field store as in GMTask, kept per instance.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Small message carrying a task ID, a state value and a text for that task.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Task_Finsh")]
		public class GM_Task_Finsh : global::ProtoBuf.IExtensible
		{
			public GM_Task_Finsh() {}
			
			private long _m_TaskID;
			/// <summary>
			/// A long here, while GMTask.m_TaskID is a uint; any uint task ID widens into this
			/// field without loss.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_TaskID
			{
				get { return _m_TaskID; }
				set { _m_TaskID = value; }
			}
			private uint _m_FinshState;
			/// <summary>
			/// Required uint, written even when zero.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_FinshState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_FinshState
			{
				get { return _m_FinshState; }
				set { _m_FinshState = value; }
			}
			private string _m_TaskDescribe;
			/// <summary>
			/// Required string in UTF-8; the key byte for tag 3 is 0x1A.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_TaskDescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string m_TaskDescribe
			{
				get { return _m_TaskDescribe; }
				set { _m_TaskDescribe = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Result message: one required uint and an optional long.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskResult")]
		public class GM_TaskResult : global::ProtoBuf.IExtensible
		{
			public GM_TaskResult() {}
			
			private uint _m_byte;
			/// <summary>
			/// The range is that of uint: a value of 200 encodes as key 0x08 then the varint bytes
			/// 0xC8 0x01.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_byte", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_byte
			{
				get { return _m_byte; }
				set { _m_byte = value; }
			}
			private long _m_gmid = default(long);
			/// <summary>
			/// Optional with default 0: a zero m_gmid is not written and reads back as zero, so
			/// absent and zero look the same to the reader.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(long))]
			public long m_gmid
			{
				get { return _m_gmid; }
				set { _m_gmid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries a single required long under tag 1, the same type as the m_GMID of GMTask.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AcceptTask")]
		public class GM_AcceptTask : global::ProtoBuf.IExtensible
		{
			public GM_AcceptTask() {}
			
			private long _m_gmid;
			/// <summary>
			/// Required, so zero is written; negative values cost ten bytes in this encoding.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_gmid
			{
				get { return _m_gmid; }
				set { _m_gmid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries a long ID plus a signed int; both are required and both are written even when
		/// zero.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CommitTask")]
		public class GM_CommitTask : global::ProtoBuf.IExtensible
		{
			public GM_CommitTask() {}
			
			private long _m_gmid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_gmid
			{
				get { return _m_gmid; }
				set { _m_gmid = value; }
			}
			private int _m_object;
			/// <summary>
			/// Signed int in TwosComplement: a negative value is sign-extended and written as ten
			/// bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_object", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int m_object
			{
				get { return _m_object; }
				set { _m_object = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries one required signed int under tag 1, key byte 0x08.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TalkEvent")]
		public class GM_TalkEvent : global::ProtoBuf.IExtensible
		{
			public GM_TalkEvent() {}
			
			private int _NPCID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NPCID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int NPCID
			{
				get { return _NPCID; }
				set { _NPCID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Pairs a long ID with a list of GMTaskCondition, the same element type GMTask holds under
		/// tag 22.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMUpdateTaskCondition")]
		public class GMUpdateTaskCondition : global::ProtoBuf.IExtensible
		{
			public GMUpdateTaskCondition() {}
			
			private long _m_GMID;
			/// <summary>
			/// Same tag 1 long encoding as the other single-ID messages; zero is written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long m_GMID
			{
				get { return _m_GMID; }
				set { _m_GMID = value; }
			}
			private readonly List<GMTaskCondition> _m_condition = new List<GMTaskCondition>();
			/// <summary>
			/// Read-only list created with the instance; callers add items, and protobuf-net
			/// appends decoded ones under tag 2.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name=@"m_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<GMTaskCondition> m_condition
			{
				get { return _m_condition; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Two required uints: a task ID, the same width as GMTask.m_TaskID, and a state value.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TaskGuide_Log")]
		public class GM_TaskGuide_Log : global::ProtoBuf.IExtensible
		{
			public GM_TaskGuide_Log() {}
			
			private uint _m_TaskID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TaskID
			{
				get { return _m_TaskID; }
				set { _m_TaskID = value; }
			}
			private uint _m_TaskState;
			/// <summary>
			/// Required, so a zero state is still written as key 0x10 then 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_TaskState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint m_TaskState
			{
				get { return _m_TaskState; }
				set { _m_TaskState = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries one required uint, the same width as GM_TeamPlayerInfo.roleID.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_KickOutPlayer")]
		public class GM_KickOutPlayer : global::ProtoBuf.IExtensible
		{
			public GM_KickOutPlayer() {}
			
			private uint _kickOutRoleID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kickOutRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint kickOutRoleID
			{
				get { return _kickOutRoleID; }
				set { _kickOutRoleID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries one required uint under tag 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Notify_KickOut")]
		public class GM_Notify_KickOut : global::ProtoBuf.IExtensible
		{
			public GM_Notify_KickOut() {}
			
			private uint _teamID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint teamID
			{
				get { return _teamID; }
				set { _teamID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries one required uint result under tag 1; zero is written.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TeamResult")]
		public class GM_TeamResult : global::ProtoBuf.IExtensible
		{
			public GM_TeamResult() {}
			
			private uint _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint result
			{
				get { return _result; }
				set { _result = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Same single uint teamID shape as GM_Notify_KickOut and GM_DissolveTeam, so the three
		/// differ on the wire only by context.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_JoinTeam")]
		public class GM_JoinTeam : global::ProtoBuf.IExtensible
		{
			public GM_JoinTeam() {}
			
			private uint _teamID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint teamID
			{
				get { return _teamID; }
				set { _teamID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Three required uints written under keys 0x08, 0x10 and 0x18, each even when zero.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CreateTeam")]
		public class GM_CreateTeam : global::ProtoBuf.IExtensible
		{
			public GM_CreateTeam() {}
			
			private uint _fbtypeid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbtypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint fbtypeid
			{
				get { return _fbtypeid; }
				set { _fbtypeid = value; }
			}
			private uint _hardlevel;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint hardlevel
			{
				get { return _hardlevel; }
				set { _hardlevel = value; }
			}
			private uint _chapterid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint chapterid
			{
				get { return _chapterid; }
				set { _chapterid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Same one-uint result shape as GM_TeamResult.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_CreateTeamResult")]
		public class GM_CreateTeamResult : global::ProtoBuf.IExtensible
		{
			public GM_CreateTeamResult() {}
			
			private uint _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint result
			{
				get { return _result; }
				set { _result = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Carries one required uint teamID under tag 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DissolveTeam")]
		public class GM_DissolveTeam : global::ProtoBuf.IExtensible
		{
			public GM_DissolveTeam() {}
			
			private uint _teamID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint teamID
			{
				get { return _teamID; }
				set { _teamID = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	    
		/// <summary>
		/// Per-member record: IDs, level, name, values and a list of ints, with only isRoot
		/// optional.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TeamPlayerInfo")]
		public class GM_TeamPlayerInfo : global::ProtoBuf.IExtensible
		{
			public GM_TeamPlayerInfo() {}
			
			private uint _roleID;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint roleID
			{
				get { return _roleID; }
				set { _roleID = value; }
			}
			private uint _level;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint level
			{
				get { return _level; }
				set { _level = value; }
			}
			private uint _professionid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"professionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint professionid
			{
				get { return _professionid; }
				set { _professionid = value; }
			}
			private string _name;
			/// <summary>
			/// Required string; a null here has no length to write, so callers set a value, even
			/// "".
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string name
			{
				get { return _name; }
				set { _name = value; }
			}
			private uint _tiredvalue;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tiredvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public uint tiredvalue
			{
				get { return _tiredvalue; }
				set { _tiredvalue = value; }
			}
			private int _equipId;
			/// <summary>
			/// Signed int; a negative value costs ten bytes in this encoding.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equipId
			{
				get { return _equipId; }
				set { _equipId = value; }
			}
			/// <summary>
			/// Not packed, so every entry gets its own key 0x38 ((7&lt;&lt;3)|0); for example the
			/// list [5, 7] is written as 38 05 38 07. Read-only; callers add items and decoded
			/// items are appended.
			/// </summary>
			private readonly List<int> _fashionInfo = new List<int>();
			[global::ProtoBuf.ProtoMember(7, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> fashionInfo
			{
				get { return _fashionInfo; }
			}	
			private int _combatValue;
			/// <summary>
			/// Required signed int; zero is written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"combatValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int combatValue
			{
				get { return _combatValue; }
				set { _combatValue = value; }
			}
			private int _topfightData;
			/// <summary>
			/// Same required signed int encoding as combatValue.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"topfightData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int topfightData
			{
				get { return _topfightData; }
				set { _topfightData = value; }
			}
			private int _isRoot = default(int);
			/// <summary>
			/// Optional with default 0: a zero is left off the wire and reads back as zero through
			/// the field initializer.
			/// </summary>
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isRoot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
			public int isRoot
			{
				get { return _isRoot; }
				set { _isRoot = value; }
			}
			/// <summary>
			/// Unknown-field store for this record, filled lazily through the method below.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
}
