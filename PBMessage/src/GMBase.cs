/*
 * Defines protobuf-net message contracts: small request and time-check records, a purchase result,
 * a large per-role stat record, and a relive notification that nests those stat records as a
 * repeated field. Each class is a property bag over private backing fields. The ProtoMember
 * numbers, not declaration order or property names, decide how each value appears on the wire.
 * Required members are written even when zero. Optional members are skipped when they equal their
 * declared default, and a reader then gets the field initializer back. Each instance also keeps
 * its own lazily created extension store, so fields with numbers it does not declare survive a
 * read followed by a write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace PBMessage{
  /// <summary>
  /// Pairs a 32-bit role id under field 1 with a 64-bit value under field 2. Both are required, so
  /// an instance left at defaults still serializes to four bytes: key 0x08, value 0x00, key 0x10,
  /// value 0x00.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_GmidRequest")]
  public class GM_GmidRequest : IExtensible
  {
    private int _roleId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 150 takes two bytes (0x96 0x01). A
		/// negative value is sign-extended to 64 bits and takes ten bytes. Changing the DataFormat
		/// changes the bytes, so both ends must agree on it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private long _gmid;
		/// <summary>
		/// A long varint uses one byte per seven bits of magnitude. Values up to 127 fit in one
		/// byte, while a value near 2^40 needs 41 bits and so takes six bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    /// <summary>
    /// Holds fields read with numbers this class does not declare. It stays null until protobuf-net
    /// asks for it with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
    /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true, and
    /// otherwise returns whatever is held, possibly null. This is how unknown fields are carried
    /// through and written out again.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
  /// <summary>
  /// Carries a single required int under field 1. Because required members are written even when
  /// zero, a request of 0 still serializes to the two bytes 0x08 0x00 rather than to an empty
  /// message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_Request")]
  public class GM_Request : IExtensible
  {
    private int _request;
		/// <summary>
		/// The Name given here and in ProtoContract does not appear in the binary form, which
		/// carries only the number 1. Renaming the property leaves the bytes unchanged, but
		/// renumbering it breaks any peer that still reads field 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"request", DataFormat = DataFormat.TwosComplement)]
    public int request
    {
      get { return _request; }
      set { _request = value; }
    }
    /// <summary>
    /// Per-instance store for unread field numbers. It is not shared with other messages.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Same on-demand pattern as the other contracts: a reader that meets an undeclared number asks
    /// with createIfMissing true, and a writer asks with false to see whether anything needs
    /// re-emitting.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
  /// <summary>
  /// Holds two required longs under fields 1 and 2. Nothing in this class checks or relates one
  /// value to the other.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_CheckTime")]
  public class GM_CheckTime : IExtensible
  {
    private long _timet;
		/// <summary>
		/// Both longs are varints, so their size grows with the value. A value from 2^28 up to 2^35
		/// - 1 takes five bytes, and any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"timet", DataFormat = DataFormat.TwosComplement)]
    public long timet
    {
      get { return _timet; }
      set { _timet = value; }
    }
    private long _nowtick;
		[ProtoMember(2, IsRequired = true, Name=@"nowtick", DataFormat = DataFormat.TwosComplement)]
    public long nowtick
    {
      get { return _nowtick; }
      set { _nowtick = value; }
    }
    /// <summary>
    /// Lazily created extension store, null until first requested.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Returns or creates this instance's own extension store through the shared protobuf-net
    /// helper.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
  /// <summary>
  /// Has five required ints, under fields 1, 2, 3, 5 and 6, which are written on every send. Field
  /// 4 is optional and is dropped whenever it equals 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_BuyTiredResult")]
  public class GM_BuyTiredResult : IExtensible
  {
    private int _m_result;
		[ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = DataFormat.TwosComplement)]
    public int m_result
    {
      get { return _m_result; }
      set { _m_result = value; }
    }
    /// <summary>
    /// Plain int counter on the wire. The contract sets no range, so a negative count round-trips
    /// as a ten-byte varint.
    /// </summary>
    private int _hasbuy_times;
		[ProtoMember(2, IsRequired = true, Name=@"hasbuy_times", DataFormat = DataFormat.TwosComplement)]
    public int hasbuy_times
    {
      get { return _hasbuy_times; }
      set { _hasbuy_times = value; }
    }
    private int _nextneedgold;
		[ProtoMember(3, IsRequired = true, Name=@"nextneedgold", DataFormat = DataFormat.TwosComplement)]
    public int nextneedgold
    {
      get { return _nextneedgold; }
      set { _nextneedgold = value; }
    }
    /// <summary>
    /// The initializer must match the DefaultValue below. If DefaultValue were 5 while this stayed
    /// 0, a value of 5 would be skipped on write and read back as 0.
    /// </summary>
    private int _tiredvalue = default(int);
		/// <summary>
		/// With IsRequired false and a default of 0, a tiredvalue of 0 is not written. A reader
		/// that finds no field 4 keeps the initializer 0, so "sent as zero" and "not sent" look the
		/// same.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"tiredvalue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int tiredvalue
    {
      get { return _tiredvalue; }
      set { _tiredvalue = value; }
    }
    private int _isdiscount;
		/// <summary>
		/// isdiscount and istiredvalueadd are ints, not bools, so any integer round-trips
		/// unchanged. The contract imposes no 0/1 range on them.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name=@"isdiscount", DataFormat = DataFormat.TwosComplement)]
    public int isdiscount
    {
      get { return _isdiscount; }
      set { _isdiscount = value; }
    }
    private int _istiredvalueadd;
		[ProtoMember(6, IsRequired = true, Name=@"istiredvalueadd", DataFormat = DataFormat.TwosComplement)]
    public int istiredvalueadd
    {
      get { return _istiredvalueadd; }
      set { _istiredvalueadd = value; }
    }
    /// <summary>
    /// Extension store for unknown fields, created on first request.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Same extension hook as the other contracts. The store is owned by this instance alone.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
  /// <summary>
  /// Carries one role's record. It has two required ints, roleId under 1 and fbTypeID under 42,
  /// plus optional members numbered 2 to 11, 16, 43 to 45 and 100 to 152. Optional members equal to
  /// their default are skipped, so a record that is mostly zero stays small. Numbers outside those
  /// ranges are unused here. A new member must not reuse a number that a peer still reads with
  /// another meaning.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_BattleRoleInfo")]
  public class GM_BattleRoleInfo : IExtensible
  {
    private int _roleId;
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
    public int roleId
    {
      get { return _roleId; }
      set { _roleId = value; }
    }
    private int _fbTypeID;
		/// <summary>
		/// fbTypeID is declared second but is field 42. Moving the property within the source
		/// changes nothing on the wire, while changing 42 does. Being required, it is written even
		/// when it is 0.
		/// </summary>
		[ProtoMember(42, IsRequired = true, Name=@"fbTypeID", DataFormat = DataFormat.TwosComplement)]
    public int fbTypeID
    {
      get { return _fbTypeID; }
      set { _fbTypeID = value; }
    }
    private long _typeID = default(long);
		/// <summary>
		/// typeID is optional with a default of 0, so 0 is never sent. A negative id costs ten
		/// bytes as a TwosComplement varint.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
    public long typeID
    {
      get { return _typeID; }
      set { _typeID = value; }
    }
    /// <summary>
    /// name starts as "" and DefaultValue("") makes an empty name optional, so it is not written. A
    /// non-empty name is written as a length-prefixed UTF-8 string: "abc" costs one key byte (26),
    /// one length byte and three data bytes.
    /// </summary>
    private string _name = "";
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _professionID = default(uint);
		/// <summary>
		/// The uint members are varints of their unsigned value with no sign extension. The largest
		/// uint, 4294967295, takes five bytes, fewer than the ten a negative int member needs.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"professionID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint professionID
    {
      get { return _professionID; }
      set { _professionID = value; }
    }
    private uint _level = default(uint);
		[ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _maxHp = default(uint);
		[ProtoMember(6, IsRequired = false, Name=@"maxHp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint maxHp
    {
      get { return _maxHp; }
      set { _maxHp = value; }
    }
    private uint _hp = default(uint);
		/// <summary>
		/// hp and maxHp are separate fields. Nothing in this class keeps hp at or below maxHp, and
		/// the same holds for mp and maxMp.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private uint _maxMp = default(uint);
		[ProtoMember(8, IsRequired = false, Name=@"maxMp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint maxMp
    {
      get { return _maxMp; }
      set { _maxMp = value; }
    }
    private uint _mp = default(uint);
		[ProtoMember(9, IsRequired = false, Name=@"mp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint mp
    {
      get { return _mp; }
      set { _mp = value; }
    }
    private uint _upgradeExp = default(uint);
		[ProtoMember(10, IsRequired = false, Name=@"upgradeExp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint upgradeExp
    {
      get { return _upgradeExp; }
      set { _upgradeExp = value; }
    }
    private uint _exp = default(uint);
		[ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private uint _riderId = default(uint);
		/// <summary>
		/// riderId is field 16, the first number whose key needs two bytes: (16 &lt;&lt; 3) | 0 =
		/// 128, which no longer fits in seven bits.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"riderId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
    public uint riderId
    {
      get { return _riderId; }
      set { _riderId = value; }
    }
    private int _strength = default(int);
		/// <summary>
		/// The numbers run consecutively from 100 here up to rigor at 152. Each key takes two
		/// bytes: strength's key is (100 &lt;&lt; 3) | 0 = 800, written 0xA0 0x06. Any number up to
		/// 2047 stays at two key bytes.
		/// </summary>
		[ProtoMember(100, IsRequired = false, Name=@"strength", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int strength
    {
      get { return _strength; }
      set { _strength = value; }
    }
    private int _intellect = default(int);
		[ProtoMember(101, IsRequired = false, Name=@"intellect", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int intellect
    {
      get { return _intellect; }
      set { _intellect = value; }
    }
    private int _stamina = default(int);
		[ProtoMember(102, IsRequired = false, Name=@"stamina", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    private int _spirit = default(int);
		[ProtoMember(103, IsRequired = false, Name=@"spirit", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int spirit
    {
      get { return _spirit; }
      set { _spirit = value; }
    }
    private int _phyattack = default(int);
		[ProtoMember(104, IsRequired = false, Name=@"phyattack", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int phyattack
    {
      get { return _phyattack; }
      set { _phyattack = value; }
    }
    private int _magattack = default(int);
		[ProtoMember(105, IsRequired = false, Name=@"magattack", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int magattack
    {
      get { return _magattack; }
      set { _magattack = value; }
    }
    private int _indattack = default(int);
		[ProtoMember(106, IsRequired = false, Name=@"indattack", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int indattack
    {
      get { return _indattack; }
      set { _indattack = value; }
    }
    private int _phydefense = default(int);
		[ProtoMember(107, IsRequired = false, Name=@"phydefense", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int phydefense
    {
      get { return _phydefense; }
      set { _phydefense = value; }
    }
    private int _magdefense = default(int);
		[ProtoMember(108, IsRequired = false, Name=@"magdefense", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int magdefense
    {
      get { return _magdefense; }
      set { _magdefense = value; }
    }
    private int _phycritical = default(int);
		[ProtoMember(109, IsRequired = false, Name=@"phycritical", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int phycritical
    {
      get { return _phycritical; }
      set { _phycritical = value; }
    }
    private int _magcritical = default(int);
		[ProtoMember(110, IsRequired = false, Name=@"magcritical", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int magcritical
    {
      get { return _magcritical; }
      set { _magcritical = value; }
    }
    private int _hit = default(int);
		[ProtoMember(111, IsRequired = false, Name=@"hit", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int hit
    {
      get { return _hit; }
      set { _hit = value; }
    }
    private int _dodge = default(int);
		[ProtoMember(112, IsRequired = false, Name=@"dodge", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int dodge
    {
      get { return _dodge; }
      set { _dodge = value; }
    }
    private int _blocking = default(int);
		[ProtoMember(113, IsRequired = false, Name=@"blocking", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int blocking
    {
      get { return _blocking; }
      set { _blocking = value; }
    }
    private int _attspeed = default(int);
		[ProtoMember(114, IsRequired = false, Name=@"attspeed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int attspeed
    {
      get { return _attspeed; }
      set { _attspeed = value; }
    }
    private int _castspeed = default(int);
		[ProtoMember(115, IsRequired = false, Name=@"castspeed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int castspeed
    {
      get { return _castspeed; }
      set { _castspeed = value; }
    }
    private int _copymovespeed = default(int);
		[ProtoMember(116, IsRequired = false, Name=@"copymovespeed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int copymovespeed
    {
      get { return _copymovespeed; }
      set { _copymovespeed = value; }
    }
    private int _townmovespeed = default(int);
		[ProtoMember(117, IsRequired = false, Name=@"townmovespeed", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int townmovespeed
    {
      get { return _townmovespeed; }
      set { _townmovespeed = value; }
    }
    private int _magresistance = default(int);
		[ProtoMember(118, IsRequired = false, Name=@"magresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int magresistance
    {
      get { return _magresistance; }
      set { _magresistance = value; }
    }
    private int _hprecover = default(int);
		[ProtoMember(119, IsRequired = false, Name=@"hprecover", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int hprecover
    {
      get { return _hprecover; }
      set { _hprecover = value; }
    }
    private int _mprecover = default(int);
		[ProtoMember(120, IsRequired = false, Name=@"mprecover", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int mprecover
    {
      get { return _mprecover; }
      set { _mprecover = value; }
    }
    private int _spasticity = default(int);
		[ProtoMember(121, IsRequired = false, Name=@"spasticity", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int spasticity
    {
      get { return _spasticity; }
      set { _spasticity = value; }
    }
    private int _rigidity = default(int);
		[ProtoMember(122, IsRequired = false, Name=@"rigidity", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int rigidity
    {
      get { return _rigidity; }
      set { _rigidity = value; }
    }
    private int _icereinforce = default(int);
		[ProtoMember(123, IsRequired = false, Name=@"icereinforce", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int icereinforce
    {
      get { return _icereinforce; }
      set { _icereinforce = value; }
    }
    private int _iceresistance = default(int);
		[ProtoMember(124, IsRequired = false, Name=@"iceresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int iceresistance
    {
      get { return _iceresistance; }
      set { _iceresistance = value; }
    }
    private int _firereinforce = default(int);
		[ProtoMember(125, IsRequired = false, Name=@"firereinforce", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int firereinforce
    {
      get { return _firereinforce; }
      set { _firereinforce = value; }
    }
    private int _fireresistance = default(int);
		[ProtoMember(126, IsRequired = false, Name=@"fireresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int fireresistance
    {
      get { return _fireresistance; }
      set { _fireresistance = value; }
    }
    private int _lightreinforce = default(int);
		[ProtoMember(127, IsRequired = false, Name=@"lightreinforce", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int lightreinforce
    {
      get { return _lightreinforce; }
      set { _lightreinforce = value; }
    }
    private int _lightresistance = default(int);
		[ProtoMember(128, IsRequired = false, Name=@"lightresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int lightresistance
    {
      get { return _lightresistance; }
      set { _lightresistance = value; }
    }
    private int _darkreinforce = default(int);
		[ProtoMember(129, IsRequired = false, Name=@"darkreinforce", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int darkreinforce
    {
      get { return _darkreinforce; }
      set { _darkreinforce = value; }
    }
    private int _darkresistance = default(int);
		[ProtoMember(130, IsRequired = false, Name=@"darkresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int darkresistance
    {
      get { return _darkresistance; }
      set { _darkresistance = value; }
    }
    private int _carryweight = default(int);
		[ProtoMember(131, IsRequired = false, Name=@"carryweight", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int carryweight
    {
      get { return _carryweight; }
      set { _carryweight = value; }
    }
    private int _superrigidity = default(int);
		[ProtoMember(132, IsRequired = false, Name=@"superrigidity", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int superrigidity
    {
      get { return _superrigidity; }
      set { _superrigidity = value; }
    }
    private int _bleedresistance = default(int);
		[ProtoMember(133, IsRequired = false, Name=@"bleedresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int bleedresistance
    {
      get { return _bleedresistance; }
      set { _bleedresistance = value; }
    }
    private int _intoxresistance = default(int);
		[ProtoMember(134, IsRequired = false, Name=@"intoxresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int intoxresistance
    {
      get { return _intoxresistance; }
      set { _intoxresistance = value; }
    }
    private int _elecresistance = default(int);
		[ProtoMember(135, IsRequired = false, Name=@"elecresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int elecresistance
    {
      get { return _elecresistance; }
      set { _elecresistance = value; }
    }
    private int _scorchresistance = default(int);
		[ProtoMember(136, IsRequired = false, Name=@"scorchresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int scorchresistance
    {
      get { return _scorchresistance; }
      set { _scorchresistance = value; }
    }
    private int _frozenresistance = default(int);
		[ProtoMember(137, IsRequired = false, Name=@"frozenresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int frozenresistance
    {
      get { return _frozenresistance; }
      set { _frozenresistance = value; }
    }
    private int _vertigoresistance = default(int);
		[ProtoMember(138, IsRequired = false, Name=@"vertigoresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int vertigoresistance
    {
      get { return _vertigoresistance; }
      set { _vertigoresistance = value; }
    }
    private int _tieresistance = default(int);
		[ProtoMember(139, IsRequired = false, Name=@"tieresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int tieresistance
    {
      get { return _tieresistance; }
      set { _tieresistance = value; }
    }
    private int _sleepresistance = default(int);
		[ProtoMember(140, IsRequired = false, Name=@"sleepresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int sleepresistance
    {
      get { return _sleepresistance; }
      set { _sleepresistance = value; }
    }
    private int _petriresistance = default(int);
		[ProtoMember(141, IsRequired = false, Name=@"petriresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int petriresistance
    {
      get { return _petriresistance; }
      set { _petriresistance = value; }
    }
    private int _sensresistance = default(int);
		[ProtoMember(142, IsRequired = false, Name=@"sensresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int sensresistance
    {
      get { return _sensresistance; }
      set { _sensresistance = value; }
    }
    private int _slowresistance = default(int);
		[ProtoMember(143, IsRequired = false, Name=@"slowresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int slowresistance
    {
      get { return _slowresistance; }
      set { _slowresistance = value; }
    }
    private int _chaosresistance = default(int);
		[ProtoMember(144, IsRequired = false, Name=@"chaosresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int chaosresistance
    {
      get { return _chaosresistance; }
      set { _chaosresistance = value; }
    }
    private int _curseresistance = default(int);
		[ProtoMember(145, IsRequired = false, Name=@"curseresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int curseresistance
    {
      get { return _curseresistance; }
      set { _curseresistance = value; }
    }
    private int _disarmresistance = default(int);
		[ProtoMember(146, IsRequired = false, Name=@"disarmresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int disarmresistance
    {
      get { return _disarmresistance; }
      set { _disarmresistance = value; }
    }
    private int _sunderresistance = default(int);
		[ProtoMember(147, IsRequired = false, Name=@"sunderresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int sunderresistance
    {
      get { return _sunderresistance; }
      set { _sunderresistance = value; }
    }
    private int _silentresistance = default(int);
		[ProtoMember(148, IsRequired = false, Name=@"silentresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int silentresistance
    {
      get { return _silentresistance; }
      set { _silentresistance = value; }
    }
    private int _dreadresistance = default(int);
		[ProtoMember(149, IsRequired = false, Name=@"dreadresistance", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int dreadresistance
    {
      get { return _dreadresistance; }
      set { _dreadresistance = value; }
    }
    private int _ignorephyattack = default(int);
		[ProtoMember(150, IsRequired = false, Name=@"ignorephyattack", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int ignorephyattack
    {
      get { return _ignorephyattack; }
      set { _ignorephyattack = value; }
    }
    private int _ignoremagattack = default(int);
		[ProtoMember(151, IsRequired = false, Name=@"ignoremagattack", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int ignoremagattack
    {
      get { return _ignoremagattack; }
      set { _ignoremagattack = value; }
    }
    private int _rigor = default(int);
		[ProtoMember(152, IsRequired = false, Name=@"rigor", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int rigor
    {
      get { return _rigor; }
      set { _rigor = value; }
    }
    private int _camps = default(int);
		/// <summary>
		/// camps, type and iszero use numbers 43 to 45, between fbTypeID's 42 and the block
		/// starting at 100. Like every number from 16 upward, their keys take two bytes.
		/// </summary>
		[ProtoMember(43, IsRequired = false, Name=@"camps", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int camps
    {
      get { return _camps; }
      set { _camps = value; }
    }
    private int _type = default(int);
		[ProtoMember(44, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private bool _iszero = default(bool);
		/// <summary>
		/// A bool in DataFormat.Default is a varint 0 or 1. With a default of false, only true is
		/// sent, which costs a two-byte key plus one value byte.
		/// </summary>
		[ProtoMember(45, IsRequired = false, Name=@"iszero", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
    public bool iszero
    {
      get { return _iszero; }
      set { _iszero = value; }
    }
    /// <summary>
    /// Holds undeclared fields for this record, so they are not lost when it is re-sent inside
    /// another message.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Returns or lazily creates the extension store that protobuf-net uses for unknown numbers in
    /// this record.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
  /// <summary>
  /// Reports a role id and a 2D position, plus zero or more GM_BattleRoleInfo records nested under
  /// field 13. The three scalar fields are required, and field number 1 is not used.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GM_NotifyRelive")]
  public class GM_NotifyRelive : IExtensible
  {
    private uint _roleID;
		/// <summary>
		/// roleID is a uint under field 2. As a varint it takes one to five bytes and is written
		/// even when 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = DataFormat.TwosComplement)]
    public uint roleID
    {
      get { return _roleID; }
      set { _roleID = value; }
    }
    private float _posx;
		/// <summary>
		/// FixedSize stores each float as four little-endian bytes under wire type 5. posx
		/// therefore always costs five bytes with its key, (3 &lt;&lt; 3) | 5 = 29, whatever its
		/// value.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name=@"posx", DataFormat = DataFormat.FixedSize)]
    public float posx
    {
      get { return _posx; }
      set { _posx = value; }
    }
    private float _posy;
		[ProtoMember(4, IsRequired = true, Name=@"posy", DataFormat = DataFormat.FixedSize)]
    public float posy
    {
      get { return _posy; }
      set { _posy = value; }
    }
    /// <summary>
    /// The list is created with the instance and has no setter, so it is never null. protobuf-net
    /// fills it through the getter, adding each element as it is read. Reading into an instance
    /// that already holds items therefore appends to them rather than replacing them.
    /// </summary>
    private readonly List<GM_BattleRoleInfo> _fullInfo = new List<GM_BattleRoleInfo>();
		/// <summary>
		/// A repeated nested message: each element is written as its own length-delimited entry
		/// with key (13 &lt;&lt; 3) | 2 = 106, one byte, in list order. An empty list writes
		/// nothing at all.
		/// </summary>
		[ProtoMember(13, Name=@"fullInfo", DataFormat = DataFormat.Default)]
    public List<GM_BattleRoleInfo> fullInfo
    {
      get { return _fullInfo; }
    }
    /// <summary>
    /// Extension store for this notification, separate from the stores of the nested role records.
    /// </summary>
    private IExtension extensionObject;

  #region ProtoBuf.IExtensible 成员
    /// <summary>
    /// Hands protobuf-net this message's extension store, creating it only when createIfMissing is
    /// true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
#endregion
}
}
