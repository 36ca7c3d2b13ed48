/*
 * Defines ten protobuf-net contracts in five pairs: GM_EquipFashion, GM_UnEquipFashion,
 * GM_FashionDecompose, GM_FashionSell and GM_HideFashion, each followed by a class that adds an
 * int named result to the same identifying field. Those fields are grid and place for the equip
 * pair and the unequip pair, gmid for decompose and sell, and hide for the last pair. Values go
 * from the properties' backing fields onto the wire by tag number only. Some reply fields are
 * optional with a default of 0, which changes what the receiver sees when the value is zero. Each
 * class keeps unknown wire fields in its own extension object.
 */
namespace PBMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipFashion")]
  public partial class GM_EquipFashion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Only field GM_EquipFashion sends; it is required, so a grid of 0 is still written.
    /// </summary>
    private int _grid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grid
    {
      get { return _grid; }
      set { _grid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EquipFashionResult")]
  public partial class GM_EquipFashionResult : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// result is required at tag 1, while grid and place below are optional, so a reply may carry
    /// result alone.
    /// </summary>
    private int _result;
    private int _grid;
    private int _place;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Optional with DefaultValue 0: protobuf-net skips the field when grid is 0, and the reader
    /// leaves it at 0, so a receiver cannot tell an explicit 0 from an absent value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grid
    {
      get { return _grid; }
      set { _grid = value; }
    }
    
    /// <summary>
    /// Same optional rule as grid; for example grid 5 with place 0 serializes only tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int place
    {
      get { return _place; }
      set { _place = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnEquipFashion")]
  public partial class GM_UnEquipFashion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required single int at tag 1; GM_UnEquipFashion has the same wire layout as GM_EquipFashion,
    /// so only the contract type chosen tells them apart.
    /// </summary>
    private int _place;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int place
    {
      get { return _place; }
      set { _place = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UnEquipFashionReslut")]
  public partial class GM_UnEquipFashionReslut : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Tag order is swapped against GM_EquipFashionResult: here place is tag 2 and grid tag 3,
    /// while there grid is 2 and place 3.
    /// </summary>
    private int _result;
    private int _place;
    private int _grid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Both optional fields drop out at 0, as in GM_EquipFashionResult.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int place
    {
      get { return _place; }
      set { _place = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grid
    {
      get { return _grid; }
      set { _grid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FashionDecompose")]
  public partial class GM_FashionDecompose : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// gmid is a long; as a TwosComplement varint it needs up to ten bytes, and values beyond the
    /// int range keep their full width, unlike the int fields in these messages.
    /// </summary>
    private long _gmid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FashionDecomposeReturn")]
  public partial class GM_FashionDecomposeReturn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result and gmid are both required, so every reply writes both, even when gmid is 0.
    /// </summary>
    private int _Result;
    private long _gmid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    
    /// <summary>
    /// Readonly list of ints at tag 4, the next number after gmid's tag 2; an incoming field with
    /// tag 3 is kept in extensionObject because no member claims it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _products = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Not marked packed, so each int is written as its own tag-4 varint: products [7, 9] becomes
    /// key 0x20 then 7, key 0x20 then 9, four bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"products", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> products
    {
      // Getter only: fill it with products.Add, and note that deserializing into an existing
      // instance appends to the list instead of replacing it.
      get { return _products; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FashionSell")]
  public partial class GM_FashionSell : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same wire shape as GM_FashionDecompose, a required long at tag 1.
    /// </summary>
    private long _gmid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FashionSellReturn")]
  public partial class GM_FashionSellReturn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both fields are required, so result and gmid always appear on the wire.
    /// </summary>
    private int _result;
    private long _gmid;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long gmid
    {
      get { return _gmid; }
      set { _gmid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HideFashion")]
  public partial class GM_HideFashion : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// hide is an int, not a bool, so any value, not only 0 and 1, round-trips unchanged.
    /// </summary>
    private int _hide;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hide
    {
      get { return _hide; }
      set { _hide = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HideFashionReturn")]
  public partial class GM_HideFashionReturn : global::ProtoBuf.IExtensible
  {
    private int _result;
    private int _hide;
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Unlike the optional fields in the equip replies, hide is required here and is written even
    /// when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hide
    {
      get { return _hide; }
      set { _hide = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
