/*
 * Holds one damage entry nested in GM_Damage: an int amount, a motion code, two float components
 * vecX and vecZ, a skill id and eight boolean flags. Tags 1 to 4 and 6 to 14 are required and
 * always written. nowtime and realhurt are optional and left off the wire when they are zero. Tag
 * 5 is not declared, so a field 5 in incoming data lands in the extension object rather than in
 * any property.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_DamageInfo")]
	public class GM_DamageInfo : global::ProtoBuf.IExtensible
	{
		public GM_DamageInfo() {}
		
		private int _damage;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}
		private int _damageMotion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"damageMotion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damageMotion
		{
			get { return _damageMotion; }
			set { _damageMotion = value; }
		}
		private float _vecX;
		/// <summary>
		/// FixedSize keeps each float at four bytes on the wire, whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vecX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecX
		{
			get { return _vecX; }
			set { _vecX = value; }
		}
		private float _vecZ;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"vecZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float vecZ
		{
			get { return _vecZ; }
			set { _vecZ = value; }
		}
		private int _skillID;
		/// <summary>
		/// The tag jumps from 4 to 6 here, and renumbering any field would break compatibility with
		/// data already encoded under these numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillID
		{
			get { return _skillID; }
			set { _skillID = value; }
		}
		private bool _isBackAttack;
		/// <summary>
		/// Each required bool is written as a one-byte varint of 0 or 1 after a one-byte tag, so
		/// the eight flags add 16 bytes to every entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isBackAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isBackAttack
		{
			get { return _isBackAttack; }
			set { _isBackAttack = value; }
		}
		private bool _isMultiAttack;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isMultiAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isMultiAttack
		{
			get { return _isMultiAttack; }
			set { _isMultiAttack = value; }
		}
		private bool _isDounter;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"isDounter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isDounter
		{
			get { return _isDounter; }
			set { _isDounter = value; }
		}
		private bool _isphyattack;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"isphyattack", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isphyattack
		{
			get { return _isphyattack; }
			set { _isphyattack = value; }
		}
		private bool _isSuperBody;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"isSuperBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isSuperBody
		{
			get { return _isSuperBody; }
			set { _isSuperBody = value; }
		}
		private bool _isDodge;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"isDodge", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isDodge
		{
			get { return _isDodge; }
			set { _isDodge = value; }
		}
		private bool _isBlock;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"isBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isBlock
		{
			get { return _isBlock; }
			set { _isBlock = value; }
		}
		private bool _isCritical;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"isCritical", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isCritical
		{
			get { return _isCritical; }
			set { _isCritical = value; }
		}
		private int _nowtime;
		/// <summary>
		/// DefaultValue(0) together with IsRequired false means a zero nowtime is not written, and
		/// a message without tag 15 reads back as 0, so an absent value and a zero cannot be told
		/// apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nowtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nowtime
		{
			get { return _nowtime; }
			set { _nowtime = value; }
		}
		private int _realhurt;
		/// <summary>
		/// Same optional rule as nowtime: a realhurt of 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"realhurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int realhurt
		{
			get { return _realhurt; }
			set { _realhurt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
