/*
 * Carries a result summary as sixteen required fields: five uint rank values, gold and experience
 * amounts, team and score experience, a block of mvp details that includes a string name, and a
 * signed ranklevel. Because every field is required, each one is written on every serialization.
 * protobuf-net identifies each field by its tag number, not by where it is declared. Tags 11 and
 * 16 are declared before tags 8 to 10, and ranklevel with tag 13 comes last, so the class layout
 * does not show the wire numbering.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PostResult")]
	public class GM_PostResult : global::ProtoBuf.IExtensible
	{
		public GM_PostResult() {}
		
		private uint _totalrank;
		/// <summary>
		/// All sixteen tags from 1 to 16 are in use, so any added field must take 17 or higher to
		/// avoid a clash.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"totalrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint totalrank
		{
			get { return _totalrank; }
			set { _totalrank = value; }
		}
		private uint _timerank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timerank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint timerank
		{
			get { return _timerank; }
			set { _timerank = value; }
		}
		private uint _beattackrank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"beattackrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint beattackrank
		{
			get { return _beattackrank; }
			set { _beattackrank = value; }
		}
		private uint _comborank;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"comborank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint comborank
		{
			get { return _comborank; }
			set { _comborank = value; }
		}
		private uint _hurtrank;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hurtrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint hurtrank
		{
			get { return _hurtrank; }
			set { _hurtrank = value; }
		}
		private uint _goldgot;
		/// <summary>
		/// Gold, experience and mvp amounts are uint varints: values from 0 to 127 take one byte,
		/// and values up to 16383 take two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"goldgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint goldgot
		{
			get { return _goldgot; }
			set { _goldgot = value; }
		}
		private uint _expgot;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"expgot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint expgot
		{
			get { return _expgot; }
			set { _expgot = value; }
		}
		private uint _teamexp;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"teamexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint teamexp
		{
			get { return _teamexp; }
			set { _teamexp = value; }
		}
		private uint _scoreexp;
		/// <summary>
		/// Tag 16 is the first tag that needs a two-byte key, since the keys for tags 1 to 15 fit
		/// in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"scoreexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint scoreexp
		{
			get { return _scoreexp; }
			set { _scoreexp = value; }
		}
		private string _mvpname;
		/// <summary>
		/// mvpname has no initializer, so it starts null. When set, it is written as a
		/// length-prefixed UTF-8 string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"mvpname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string mvpname
		{
			get { return _mvpname; }
			set { _mvpname = value; }
		}
		private uint _mvphurt;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"mvphurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvphurt
		{
			get { return _mvphurt; }
			set { _mvphurt = value; }
		}
		private uint _mvproleID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"mvproleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvproleID
		{
			get { return _mvproleID; }
			set { _mvproleID = value; }
		}
		private uint _mvpprofessionid;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"mvpprofessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvpprofessionid
		{
			get { return _mvpprofessionid; }
			set { _mvpprofessionid = value; }
		}
		private uint _mvplevel;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"mvplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvplevel
		{
			get { return _mvplevel; }
			set { _mvplevel = value; }
		}
		private uint _mvpexpadd;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"mvpexpadd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mvpexpadd
		{
			get { return _mvpexpadd; }
			set { _mvpexpadd = value; }
		}
		private int _ranklevel;
		/// <summary>
		/// ranklevel is the only signed field in this message, so it alone can take the ten-byte
		/// negative varint form.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"ranklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ranklevel
		{
			get { return _ranklevel; }
			set { _ranklevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
