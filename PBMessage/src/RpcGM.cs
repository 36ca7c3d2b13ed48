/*
 * Defines protobuf-net message contracts that carry a character's attributes and a few
 * single-value updates between peers of an RPC channel. Each class keeps private backing fields
 * behind public properties, and each property's ProtoMember attribute sets the wire tag, the field
 * name and the integer encoding the serializer uses. GM_CheckRoleInfo is a large snapshot with one
 * required key field and many optional fields. The other three classes carry only required
 * integers. Every class implements IExtensible, so unrecognised fields read from the wire are
 * stored with the instance rather than dropped. No class holds shared state or needs its members
 * called in any order.
 */
namespace PBMessage
{
	using ProtoBuf;
	using System;
	using System.ComponentModel;
	
	
	/// <summary>
	/// Snapshot of one character's state, from identity and currencies to combat stats and many
	/// resistances. Only id is required. Every other member is optional and has a DefaultValue, so
	/// protobuf-net writes only the members whose values differ from their defaults. A freshly
	/// built instance with only id = 5 serialises to just two bytes, 0x08 0x05. Tags run from 1 to
	/// 26, then jump to 50 through 104. A peer that uses another schema matches fields by tag, so
	/// changing a tag breaks compatibility, while renaming a property does not.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_CheckRoleInfo")]
	public class GM_CheckRoleInfo : IExtensible
	{
		/// <summary>
		/// Backing field for the required tag-1 member. It starts at 0, and that value is still
		/// written because the member is required.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// Starts as an empty string so that it equals the property's DefaultValue(""). A string
		/// left at this value is therefore not written, and a message without tag 2 reads back as
		/// "" rather than null.
		/// </summary>
		private string _name = "";
		
		private int _profession;
		
		private int _level;
		
		private int _hpfull;
		
		private int _hpnow;
		
		private int _hprecovernow;
		
		private int _mpfull;
		
		private int _mpnow;
		
		private int _mprecovernow;
		
		private int _tiredvalue;
		
		private int _honourvalue;
		
		private int _prestige;
		
		private int _accomplishment;
		
		private int _fightvalue;
		
		private int _statuelevel;
		
		/// <summary>
		/// The currency, exp, time and pet fields are declared as long. They use 64-bit varints, so
		/// values past the int range survive the round trip.
		/// </summary>
		private long _money;
		
		private long _gold;
		
		private int _score;
		
		private long _exp;
		
		private long _last_login_time;
		
		private long _system_mail_time;
		
		private long _pet;
		
		private int _pet_bag_grid;
		
		private int _gang_rich;
		
		private int _totalgrade;
		
		private int _hp;
		
		private int _mp;
		
		private int _strength;
		
		private int _intellect;
		
		private int _stamina;
		
		private int _spirit;
		
		private int _phyattack;
		
		private int _magattack;
		
		private int _indattack;
		
		private int _phydefense;
		
		private int _magdefense;
		
		private int _phycritical;
		
		private int _magcritical;
		
		private int _hit;
		
		private int _dodge;
		
		private int _blocking;
		
		private int _attspeed;
		
		private int _castspeed;
		
		private int _copymovespeed;
		
		private int _townmovespeed;
		
		private int _magresistance;
		
		/// <summary>
		/// Declared as float, unlike its int neighbours. Its property uses the fixed 4-byte
		/// encoding rather than a varint.
		/// </summary>
		private float _hprecover;
		
		private float _mprecover;
		
		private int _spasticity;
		
		private int _rigidity;
		
		private int _icereinforce;
		
		private int _iceresistance;
		
		private int _firereinforce;
		
		private int _fireresistance;
		
		private int _lightreinforce;
		
		private int _lightresistance;
		
		private int _darkreinforce;
		
		private int _darkresistance;
		
		private int _carryweight;
		
		private int _superrigidity;
		
		private int _bleedresistance;
		
		private int _intoxresistance;
		
		private int _elecresistance;
		
		private int _scorchresistance;
		
		private int _frozenresistance;
		
		private int _vertigoresistance;
		
		private int _tieresistance;
		
		private int _sleepresistance;
		
		private int _petriresistance;
		
		private int _sensresistance;
		
		private int _slowresistance;
		
		private int _chaosresistance;
		
		private int _curseresistance;
		
		private int _disarmresistance;
		
		private int _sunderresistance;
		
		private int _silentresistance;
		
		private int _dreadresistance;
		
		private int _ignorephyattack;
		
		private int _ignoremagattack;
		
		private int _accountid;
		
		/// <summary>
		/// Holds the protobuf-net extension data for this instance, meaning any fields whose tags
		/// this class does not declare. It stays null until GetExtensionObject creates it.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// Empty, so each instance starts from the field initializers: zero for numbers and "" for
		/// name. These match every DefaultValue, so a new instance encodes as nothing but the
		/// required id.
		/// </summary>
		public GM_CheckRoleInfo()
		{
		}
		
		/// <summary>
		/// IsRequired makes protobuf-net always write this member, even when it is 0. The message
		/// therefore always carries a key.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="id", DataFormat=DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		
		/// <summary>
		/// The tag-2 field name is written only when it differs from "". Setting it back to ""
		/// removes it from the wire form.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		/// <summary>
		/// Because of DefaultValue(0), a profession of 0 is omitted. A receiver cannot tell an
		/// explicit 0 from a missing field, and both read back as 0. The order of the DefaultValue
		/// and ProtoMember attributes does not matter to the serializer.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(3, IsRequired=false, Name="profession", DataFormat=DataFormat.TwosComplement)]
		public int profession
		{
			get
			{
				return this._profession;
			}
			set
			{
				this._profession = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(4, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(5, IsRequired=false, Name="hpfull", DataFormat=DataFormat.TwosComplement)]
		public int hpfull
		{
			get
			{
				return this._hpfull;
			}
			set
			{
				this._hpfull = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(6, IsRequired=false, Name="hpnow", DataFormat=DataFormat.TwosComplement)]
		public int hpnow
		{
			get
			{
				return this._hpnow;
			}
			set
			{
				this._hpnow = value;
			}
		}
		
		[ProtoMember(7, IsRequired=false, Name="hprecovernow", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int hprecovernow
		{
			get
			{
				return this._hprecovernow;
			}
			set
			{
				this._hprecovernow = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(8, IsRequired=false, Name="mpfull", DataFormat=DataFormat.TwosComplement)]
		public int mpfull
		{
			get
			{
				return this._mpfull;
			}
			set
			{
				this._mpfull = value;
			}
		}
		
		[ProtoMember(9, IsRequired=false, Name="mpnow", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int mpnow
		{
			get
			{
				return this._mpnow;
			}
			set
			{
				this._mpnow = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(10, IsRequired=false, Name="mprecovernow", DataFormat=DataFormat.TwosComplement)]
		public int mprecovernow
		{
			get
			{
				return this._mprecovernow;
			}
			set
			{
				this._mprecovernow = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(11, IsRequired=false, Name="tiredvalue", DataFormat=DataFormat.TwosComplement)]
		public int tiredvalue
		{
			get
			{
				return this._tiredvalue;
			}
			set
			{
				this._tiredvalue = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(12, IsRequired=false, Name="honourvalue", DataFormat=DataFormat.TwosComplement)]
		public int honourvalue
		{
			get
			{
				return this._honourvalue;
			}
			set
			{
				this._honourvalue = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(13, IsRequired=false, Name="prestige", DataFormat=DataFormat.TwosComplement)]
		public int prestige
		{
			get
			{
				return this._prestige;
			}
			set
			{
				this._prestige = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(14, IsRequired=false, Name="accomplishment", DataFormat=DataFormat.TwosComplement)]
		public int accomplishment
		{
			get
			{
				return this._accomplishment;
			}
			set
			{
				this._accomplishment = value;
			}
		}
		
		[ProtoMember(15, IsRequired=false, Name="fightvalue", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int fightvalue
		{
			get
			{
				return this._fightvalue;
			}
			set
			{
				this._fightvalue = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(16, IsRequired=false, Name="statuelevel", DataFormat=DataFormat.TwosComplement)]
		public int statuelevel
		{
			get
			{
				return this._statuelevel;
			}
			set
			{
				this._statuelevel = value;
			}
		}
		
		/// <summary>
		/// TwosComplement on a long writes a plain 64-bit varint. For example, 300 takes two bytes
		/// (0xAC 0x02), and any negative value takes ten.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(17, IsRequired=false, Name="money", DataFormat=DataFormat.TwosComplement)]
		public long money
		{
			get
			{
				return this._money;
			}
			set
			{
				this._money = value;
			}
		}
		
		[ProtoMember(18, IsRequired=false, Name="gold", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long gold
		{
			get
			{
				return this._gold;
			}
			set
			{
				this._gold = value;
			}
		}
		
		[ProtoMember(19, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
			}
		}
		
		[ProtoMember(20, IsRequired=false, Name="exp", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long exp
		{
			get
			{
				return this._exp;
			}
			set
			{
				this._exp = value;
			}
		}
		
		/// <summary>
		/// The value is carried as a raw long with no conversion here. Its unit and epoch are set
		/// wherever the value is produced, not by this class.
		/// </summary>
		[ProtoMember(21, IsRequired=false, Name="last_login_time", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public long last_login_time
		{
			get
			{
				return this._last_login_time;
			}
			set
			{
				this._last_login_time = value;
			}
		}
		
		[DefaultValue(0L)]
		[ProtoMember(22, IsRequired=false, Name="system_mail_time", DataFormat=DataFormat.TwosComplement)]
		public long system_mail_time
		{
			get
			{
				return this._system_mail_time;
			}
			set
			{
				this._system_mail_time = value;
			}
		}
		
		/// <summary>
		/// Unlike most members, this one is a long. A receiver must read it with a 64-bit type, or
		/// large values will be truncated.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(23, IsRequired=false, Name="pet", DataFormat=DataFormat.TwosComplement)]
		public long pet
		{
			get
			{
				return this._pet;
			}
			set
			{
				this._pet = value;
			}
		}
		
		/// <summary>
		/// Tag 24 is above 15, so its field key takes two bytes. Tag 24 with varint wire type gives
		/// key 192, encoded as 0xC0 0x01.
		/// </summary>
		[ProtoMember(24, IsRequired=false, Name="pet_bag_grid", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int pet_bag_grid
		{
			get
			{
				return this._pet_bag_grid;
			}
			set
			{
				this._pet_bag_grid = value;
			}
		}
		
		[ProtoMember(25, IsRequired=false, Name="gang_rich", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int gang_rich
		{
			get
			{
				return this._gang_rich;
			}
			set
			{
				this._gang_rich = value;
			}
		}
		
		/// <summary>
		/// Tag 26 is the last of the low block of tags. Tags 27 to 49 are unused here, and new
		/// members can take them without clashing with the existing ones.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(26, IsRequired=false, Name="totalgrade", DataFormat=DataFormat.TwosComplement)]
		public int totalgrade
		{
			get
			{
				return this._totalgrade;
			}
			set
			{
				this._totalgrade = value;
			}
		}
		
		/// <summary>
		/// The second block of tags starts at 50. Its key (50 &lt;&lt; 3 | 0 = 400) is encoded as
		/// 0x90 0x03, so each stat in this block spends two bytes on its key.
		/// </summary>
		[ProtoMember(50, IsRequired=false, Name="hp", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int hp
		{
			get
			{
				return this._hp;
			}
			set
			{
				this._hp = value;
			}
		}
		
		[ProtoMember(51, IsRequired=false, Name="mp", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int mp
		{
			get
			{
				return this._mp;
			}
			set
			{
				this._mp = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(52, IsRequired=false, Name="strength", DataFormat=DataFormat.TwosComplement)]
		public int strength
		{
			get
			{
				return this._strength;
			}
			set
			{
				this._strength = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(53, IsRequired=false, Name="intellect", DataFormat=DataFormat.TwosComplement)]
		public int intellect
		{
			get
			{
				return this._intellect;
			}
			set
			{
				this._intellect = value;
			}
		}
		
		[ProtoMember(54, IsRequired=false, Name="stamina", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int stamina
		{
			get
			{
				return this._stamina;
			}
			set
			{
				this._stamina = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(55, IsRequired=false, Name="spirit", DataFormat=DataFormat.TwosComplement)]
		public int spirit
		{
			get
			{
				return this._spirit;
			}
			set
			{
				this._spirit = value;
			}
		}
		
		/// <summary>
		/// The attack, defence, critical and speed members from tag 56 onward are plain ints with
		/// default 0. A stat that happens to be 0 adds nothing to the message size.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(56, IsRequired=false, Name="phyattack", DataFormat=DataFormat.TwosComplement)]
		public int phyattack
		{
			get
			{
				return this._phyattack;
			}
			set
			{
				this._phyattack = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(57, IsRequired=false, Name="magattack", DataFormat=DataFormat.TwosComplement)]
		public int magattack
		{
			get
			{
				return this._magattack;
			}
			set
			{
				this._magattack = value;
			}
		}
		
		[ProtoMember(58, IsRequired=false, Name="indattack", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int indattack
		{
			get
			{
				return this._indattack;
			}
			set
			{
				this._indattack = value;
			}
		}
		
		[ProtoMember(59, IsRequired=false, Name="phydefense", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int phydefense
		{
			get
			{
				return this._phydefense;
			}
			set
			{
				this._phydefense = value;
			}
		}
		
		[ProtoMember(60, IsRequired=false, Name="magdefense", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int magdefense
		{
			get
			{
				return this._magdefense;
			}
			set
			{
				this._magdefense = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(61, IsRequired=false, Name="phycritical", DataFormat=DataFormat.TwosComplement)]
		public int phycritical
		{
			get
			{
				return this._phycritical;
			}
			set
			{
				this._phycritical = value;
			}
		}
		
		[ProtoMember(62, IsRequired=false, Name="magcritical", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int magcritical
		{
			get
			{
				return this._magcritical;
			}
			set
			{
				this._magcritical = value;
			}
		}
		
		[ProtoMember(63, IsRequired=false, Name="hit", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int hit
		{
			get
			{
				return this._hit;
			}
			set
			{
				this._hit = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(64, IsRequired=false, Name="dodge", DataFormat=DataFormat.TwosComplement)]
		public int dodge
		{
			get
			{
				return this._dodge;
			}
			set
			{
				this._dodge = value;
			}
		}
		
		[ProtoMember(65, IsRequired=false, Name="blocking", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int blocking
		{
			get
			{
				return this._blocking;
			}
			set
			{
				this._blocking = value;
			}
		}
		
		[ProtoMember(66, IsRequired=false, Name="attspeed", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int attspeed
		{
			get
			{
				return this._attspeed;
			}
			set
			{
				this._attspeed = value;
			}
		}
		
		[ProtoMember(67, IsRequired=false, Name="castspeed", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int castspeed
		{
			get
			{
				return this._castspeed;
			}
			set
			{
				this._castspeed = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(68, IsRequired=false, Name="copymovespeed", DataFormat=DataFormat.TwosComplement)]
		public int copymovespeed
		{
			get
			{
				return this._copymovespeed;
			}
			set
			{
				this._copymovespeed = value;
			}
		}
		
		[ProtoMember(69, IsRequired=false, Name="townmovespeed", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int townmovespeed
		{
			get
			{
				return this._townmovespeed;
			}
			set
			{
				this._townmovespeed = value;
			}
		}
		
		[ProtoMember(70, IsRequired=false, Name="magresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int magresistance
		{
			get
			{
				return this._magresistance;
			}
			set
			{
				this._magresistance = value;
			}
		}
		
		/// <summary>
		/// FixedSize makes the float go out as wire type 5, a 4-byte little-endian IEEE value. For
		/// tag 71 the key is 71 &lt;&lt; 3 | 5 = 573, encoded as 0xBD 0x04, followed by the four
		/// value bytes. Unlike a varint, the value always takes four bytes.
		/// </summary>
		[ProtoMember(71, IsRequired=false, Name="hprecover", DataFormat=DataFormat.FixedSize)]
		[DefaultValue(0f)]
		public float hprecover
		{
			get
			{
				return this._hprecover;
			}
			set
			{
				this._hprecover = value;
			}
		}
		
		/// <summary>
		/// The default is the float literal 0f so that it matches the float property. A value of
		/// exactly 0.0 is omitted, while -0.0 or any other non-zero float is written as four bytes.
		/// </summary>
		[DefaultValue(0f)]
		[ProtoMember(72, IsRequired=false, Name="mprecover", DataFormat=DataFormat.FixedSize)]
		public float mprecover
		{
			get
			{
				return this._mprecover;
			}
			set
			{
				this._mprecover = value;
			}
		}
		
		/// <summary>
		/// From here the members return to varint ints. A negative value, such as a stat reduced
		/// below zero, is sign-extended and costs ten bytes on the wire.
		/// </summary>
		[ProtoMember(73, IsRequired=false, Name="spasticity", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int spasticity
		{
			get
			{
				return this._spasticity;
			}
			set
			{
				this._spasticity = value;
			}
		}
		
		[ProtoMember(74, IsRequired=false, Name="rigidity", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int rigidity
		{
			get
			{
				return this._rigidity;
			}
			set
			{
				this._rigidity = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(75, IsRequired=false, Name="icereinforce", DataFormat=DataFormat.TwosComplement)]
		public int icereinforce
		{
			get
			{
				return this._icereinforce;
			}
			set
			{
				this._icereinforce = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(76, IsRequired=false, Name="iceresistance", DataFormat=DataFormat.TwosComplement)]
		public int iceresistance
		{
			get
			{
				return this._iceresistance;
			}
			set
			{
				this._iceresistance = value;
			}
		}
		
		[ProtoMember(77, IsRequired=false, Name="firereinforce", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int firereinforce
		{
			get
			{
				return this._firereinforce;
			}
			set
			{
				this._firereinforce = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(78, IsRequired=false, Name="fireresistance", DataFormat=DataFormat.TwosComplement)]
		public int fireresistance
		{
			get
			{
				return this._fireresistance;
			}
			set
			{
				this._fireresistance = value;
			}
		}
		
		[ProtoMember(79, IsRequired=false, Name="lightreinforce", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lightreinforce
		{
			get
			{
				return this._lightreinforce;
			}
			set
			{
				this._lightreinforce = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(80, IsRequired=false, Name="lightresistance", DataFormat=DataFormat.TwosComplement)]
		public int lightresistance
		{
			get
			{
				return this._lightresistance;
			}
			set
			{
				this._lightresistance = value;
			}
		}
		
		[ProtoMember(81, IsRequired=false, Name="darkreinforce", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int darkreinforce
		{
			get
			{
				return this._darkreinforce;
			}
			set
			{
				this._darkreinforce = value;
			}
		}
		
		[ProtoMember(82, IsRequired=false, Name="darkresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int darkresistance
		{
			get
			{
				return this._darkresistance;
			}
			set
			{
				this._darkresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(83, IsRequired=false, Name="carryweight", DataFormat=DataFormat.TwosComplement)]
		public int carryweight
		{
			get
			{
				return this._carryweight;
			}
			set
			{
				this._carryweight = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(84, IsRequired=false, Name="superrigidity", DataFormat=DataFormat.TwosComplement)]
		public int superrigidity
		{
			get
			{
				return this._superrigidity;
			}
			set
			{
				this._superrigidity = value;
			}
		}
		
		/// <summary>
		/// The resistance members from tag 85 to 101 each map one int to its own tag. Adding a new
		/// one needs a fresh tag that no other member uses.
		/// </summary>
		[ProtoMember(85, IsRequired=false, Name="bleedresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int bleedresistance
		{
			get
			{
				return this._bleedresistance;
			}
			set
			{
				this._bleedresistance = value;
			}
		}
		
		[ProtoMember(86, IsRequired=false, Name="intoxresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int intoxresistance
		{
			get
			{
				return this._intoxresistance;
			}
			set
			{
				this._intoxresistance = value;
			}
		}
		
		[ProtoMember(87, IsRequired=false, Name="elecresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int elecresistance
		{
			get
			{
				return this._elecresistance;
			}
			set
			{
				this._elecresistance = value;
			}
		}
		
		[ProtoMember(88, IsRequired=false, Name="scorchresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int scorchresistance
		{
			get
			{
				return this._scorchresistance;
			}
			set
			{
				this._scorchresistance = value;
			}
		}
		
		[ProtoMember(89, IsRequired=false, Name="frozenresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int frozenresistance
		{
			get
			{
				return this._frozenresistance;
			}
			set
			{
				this._frozenresistance = value;
			}
		}
		
		[ProtoMember(90, IsRequired=false, Name="vertigoresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int vertigoresistance
		{
			get
			{
				return this._vertigoresistance;
			}
			set
			{
				this._vertigoresistance = value;
			}
		}
		
		[ProtoMember(91, IsRequired=false, Name="tieresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int tieresistance
		{
			get
			{
				return this._tieresistance;
			}
			set
			{
				this._tieresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(92, IsRequired=false, Name="sleepresistance", DataFormat=DataFormat.TwosComplement)]
		public int sleepresistance
		{
			get
			{
				return this._sleepresistance;
			}
			set
			{
				this._sleepresistance = value;
			}
		}
		
		[ProtoMember(93, IsRequired=false, Name="petriresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int petriresistance
		{
			get
			{
				return this._petriresistance;
			}
			set
			{
				this._petriresistance = value;
			}
		}
		
		[ProtoMember(94, IsRequired=false, Name="sensresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int sensresistance
		{
			get
			{
				return this._sensresistance;
			}
			set
			{
				this._sensresistance = value;
			}
		}
		
		[ProtoMember(95, IsRequired=false, Name="slowresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int slowresistance
		{
			get
			{
				return this._slowresistance;
			}
			set
			{
				this._slowresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(96, IsRequired=false, Name="chaosresistance", DataFormat=DataFormat.TwosComplement)]
		public int chaosresistance
		{
			get
			{
				return this._chaosresistance;
			}
			set
			{
				this._chaosresistance = value;
			}
		}
		
		[ProtoMember(97, IsRequired=false, Name="curseresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int curseresistance
		{
			get
			{
				return this._curseresistance;
			}
			set
			{
				this._curseresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(98, IsRequired=false, Name="disarmresistance", DataFormat=DataFormat.TwosComplement)]
		public int disarmresistance
		{
			get
			{
				return this._disarmresistance;
			}
			set
			{
				this._disarmresistance = value;
			}
		}
		
		[ProtoMember(99, IsRequired=false, Name="sunderresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int sunderresistance
		{
			get
			{
				return this._sunderresistance;
			}
			set
			{
				this._sunderresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(100, IsRequired=false, Name="silentresistance", DataFormat=DataFormat.TwosComplement)]
		public int silentresistance
		{
			get
			{
				return this._silentresistance;
			}
			set
			{
				this._silentresistance = value;
			}
		}
		
		[ProtoMember(101, IsRequired=false, Name="dreadresistance", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int dreadresistance
		{
			get
			{
				return this._dreadresistance;
			}
			set
			{
				this._dreadresistance = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(102, IsRequired=false, Name="ignorephyattack", DataFormat=DataFormat.TwosComplement)]
		public int ignorephyattack
		{
			get
			{
				return this._ignorephyattack;
			}
			set
			{
				this._ignorephyattack = value;
			}
		}
		
		[DefaultValue(0)]
		[ProtoMember(103, IsRequired=false, Name="ignoremagattack", DataFormat=DataFormat.TwosComplement)]
		public int ignoremagattack
		{
			get
			{
				return this._ignoremagattack;
			}
			set
			{
				this._ignoremagattack = value;
			}
		}
		
		/// <summary>
		/// This is the highest tag in the message. Like the other optional members, it reads back
		/// as 0 when the sender left it at 0 or did not send it.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(104, IsRequired=false, Name="accountid", DataFormat=DataFormat.TwosComplement)]
		public int accountid
		{
			get
			{
				return this._accountid;
			}
			set
			{
				this._accountid = value;
			}
		}
		
		/// <summary>
		/// Called by protobuf-net to reach this instance's extension store. The helper creates the
		/// store in extensionObject only when createIfMissing is true, such as when reading hits
		/// unknown tags; otherwise it can return null. Keeping the field lets unknown fields
		/// survive a read followed by a write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// A two-field message where both integers are required. Both are written even when 0, so an
	/// all-zero message still encodes as 0x08 0x00 0x10 0x00.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_UpdateGangRichies")]
	public class GM_UpdateGangRichies : IExtensible
	{
		private int _richies;
		
		private int _hisrich;
		
		private IExtension extensionObject;
		
		public GM_UpdateGangRichies()
		{
		}
		
		/// <summary>
		/// Tag 1 is required and varint-encoded. A negative value is sign-extended to ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="richies", DataFormat=DataFormat.TwosComplement)]
		public int richies
		{
			get
			{
				return this._richies;
			}
			set
			{
				this._richies = value;
			}
		}
		
		/// <summary>
		/// Tag 2 is also required. It is independent of richies, and no relation between the two
		/// values is checked in this class.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="hisrich", DataFormat=DataFormat.TwosComplement)]
		public int hisrich
		{
			get
			{
				return this._hisrich;
			}
			set
			{
				this._hisrich = value;
			}
		}
		
		/// <summary>
		/// Same extension hook as in the other contracts. It stores this instance's unknown fields
		/// in its own extensionObject, which no other instance shares.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries a single required int. Since the member is required, a value of 0 still produces the
	/// two bytes 0x08 0x00.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_UPDATEFightVal")]
	public class GM_UPDATEFightVal : IExtensible
	{
		private int _fightval;
		
		private IExtension extensionObject;
		
		public GM_UPDATEFightVal()
		{
		}
		
		/// <summary>
		/// Tag 1, varint-encoded and always written. Values from 0 to 127 take one byte after the
		/// key.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="fightval", DataFormat=DataFormat.TwosComplement)]
		public int fightval
		{
			get
			{
				return this._fightval;
			}
			set
			{
				this._fightval = value;
			}
		}
		
		/// <summary>
		/// Gives protobuf-net access to this message's extension data, creating the store on demand
		/// only when asked to.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries one required int under tag 1. The value is passed through unchanged, with no range
	/// check in this class.
	/// </summary>
	[Serializable, ProtoContract(Name="GM_ProfessionChange")]
	public class GM_ProfessionChange : IExtensible
	{
		private int _professionID;
		
		private IExtension extensionObject;
		
		public GM_ProfessionChange()
		{
		}
		
		/// <summary>
		/// Always written, including 0. For example, a value of 3 encodes as 0x08 0x03.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="professionID", DataFormat=DataFormat.TwosComplement)]
		public int professionID
		{
			get
			{
				return this._professionID;
			}
			set
			{
				this._professionID = value;
			}
		}
		
		/// <summary>
		/// Extension hook for unknown fields, set up the same way as in the other three contracts.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
